/*
 * At start, activates exactly one of two career objects, choosing it from the iOS device
 * generation that Unity reports.
 */
using System;
[Serializable]
public class CareerSelect : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Activated for the iPhone 4S and 5, the iPad 2 and 3, the iPod touch 5th generation, every
    /// Unknown model and any generation not listed.
    /// </summary>
    public UnityEngine.GameObject career1;
    /// <summary>
    /// Activated only for the iPhone 3GS and 4, the first-generation iPad and the 3rd and 4th
    /// generation iPod touch.
    /// </summary>
    public UnityEngine.GameObject career2;
    public CareerSelect() { }
    public virtual void Start()
    {
        // The chain reads the generation again on each test and stops at the first match. For
        // example, an iPhone4 turns on career2 and an iPad2Gen turns on career1, and a generation
        // that matches no branch falls to the final else, which turns on career1.
        if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPhone3GS) career2.active = true;
        else if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPhone4) career2.active = true;
        else if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPhone4S) career1.active = true;
        else if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPhone5) career1.active = true;
        else if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPhoneUnknown) career1.active = true;
        else if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPad1Gen) career2.active = true;
        else if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPad2Gen) career1.active = true;
        else if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPad3Gen) career1.active = true;
        else if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPadUnknown) career1.active = true;
        else if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPodTouch3Gen) career2.active = true;
        else if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPodTouch4Gen) career2.active = true;
        else if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPodTouch5Gen) career1.active = true;
        else if (UnityEngine.iPhoneSettings.generation == UnityEngine.iPhoneGeneration.iPodTouchUnknown) career1.active = true;
        else career1.active = true;
    }
    public virtual void Main() { }
}
