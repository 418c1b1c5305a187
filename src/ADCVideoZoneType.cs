// ADCVideoZoneType.cs
//
// Definition of ADC video zone type.

using UnityEngine;

/// <summary>
/// Explicit values fix each kind's integer; None is the zero default.
/// </summary>
public enum ADCVideoZoneType
{
    None = 0,           ///< No Zone type set.
    Interstitial = 1,   ///< An Interstitial, forced viewing.
    V4VC = 2,           ///< A V4VC video.
};
