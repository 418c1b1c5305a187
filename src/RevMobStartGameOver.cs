/*
 * Starts a RevMob session with an iOS app ID during Awake, then shows a fullscreen ad in Start if
 * RevMob reports a device. The remaining handlers only log.
 */
using System.Collections.Generic;
using System;
[Serializable]
public class RevMobStartGameOver : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Maps a platform key to an app ID; Awake fills only the IOS entry before handing the map to
    /// RevMob.Start.
    /// </summary>
    private Dictionary<string, string> APP_IDS;
    public RevMob revmob;
    public RevMobStartGameOver() { APP_IDS = new Dictionary<string, string>(); }
    /// <summary>
    /// Unity calls Awake before Start, which is what guarantees revmob is set when Start uses it.
    /// </summary>
    public virtual void Awake()
    {
        APP_IDS["IOS"] = "YOUR_REVMOB_APP_ID";
        UnityEngine.Debug.Log("[RevMob - JavaScript] Starting Session");
        revmob = RevMob.Start(APP_IDS, "RevMobStartGameOver1");
    }
    public virtual void Start()
    {
        // The ad is shown only when IsDevice returns true; otherwise nothing happens.
        if (revmob.IsDevice())
        {
            UnityEngine.Debug.Log("[RevMob - JavaScript] Show Fullscreen");
            revmob.ShowFullscreen();
        }
    }
    /// <summary>
    /// Each callback below receives the ad unit type untyped, writes one log line and changes
    /// nothing else.
    /// </summary>
    public virtual void AdDidReceive(object adUnitType)
    {
        UnityEngine.Debug.Log("[RevMob Sample App - JavaScript] Ad did received");
    }
    public virtual void AdDidFail(object adUnitType)
    {
        UnityEngine.Debug.Log("[RevMob Sample App - JavaScript] Ad did received");
    }
    public virtual void AdDisplayed(object adUnitType)
    {
        UnityEngine.Debug.Log("[RevMob Sample App - JavaScript] Ad displayed");
    }
    public virtual void UserClickedInTheAd(object adUnitType)
    {
        UnityEngine.Debug.Log("[RevMob Sample App - JavaScript] Ad clicked");
    }
    public virtual void UserClosedTheAd(object adUnitType)
    {
        UnityEngine.Debug.Log("[RevMob Sample App - JavaScript] Ad closed");
    }
    public virtual void Main() { }
}
