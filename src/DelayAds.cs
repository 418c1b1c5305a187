/*
 * Waits two seconds after start, then activates the assigned admob object, so whatever that object
 * runs begins only after the delay.
 */
using System.Collections;
using System;
[Serializable]
public class DelayAds : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject admob;
    public DelayAds() { }
    public virtual System.Collections.IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(2);
        admob.active = true;
    }
    public virtual void Update() { }
    public virtual void Main() { }
}
