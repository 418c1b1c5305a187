/*
 * At scene start, configures AdColony with one app ID and two zone IDs, then shows a video ad from
 * the first zone if this object is active.
 */
using System;
[Serializable]
public class AC : UnityEngine.MonoBehaviour
{
    public AC() { }
    public virtual void Start()
    {
        AdColony.Configure("1.0", "YOUR_ADCOLONY_APP_ID", new string[] { "YOUR_ADCOLONY_ZONE_ID_1", "YOUR_ADCOLONY_ZONE_ID_2" });
        if (this.gameObject.active)
            AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID_1");
    }
    public virtual void Main() { }
}
