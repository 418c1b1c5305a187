using UnityEngine;

/// <summary>
/// represents a video zone, the key is the ZoneId which you can get from the AdColony Publisher UI.
/// </summary>
/// <remarks>
/// most apps will need to have a video zone with type <see cref="ADCVideoZoneType.V4VC"/> but you should discuss
/// this with your AdColony representative to better understand the difference.
/// </remarks>
public class ADCVideoZone
{
    /// <summary>
    /// get the type of video zone, these are called V4VC and Insert
    /// </summary>
    /// <remarks>
    /// most apps will need to have a V4VC video zone but you should discuss this with your AdColony
    /// representative to better understand the difference
    /// </remarks>
    public ADCVideoZoneType zoneType;

    /// <summary>
    /// get the identifier for this zone, zone identifiers must be globably unique so be sure to copy and paste.
    /// </summary>
    public string zoneId = string.Empty;

    /// <summary>
    /// Both values are stored as given with no check; zoneId is the key for this zone, so it must
    /// match the publisher zone id exactly.
    /// </summary>
    public ADCVideoZone(string newZoneId, ADCVideoZoneType newVideoZoneType)
    {
        zoneId = newZoneId;
        zoneType = newVideoZoneType;
    }
}
