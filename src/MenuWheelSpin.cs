/*
 * Spins this object 2000 degrees about local x every frame, not scaled by frame time.
 */
using System;
[Serializable]
public class MenuWheelSpin : UnityEngine.MonoBehaviour
{
    public MenuWheelSpin() { }
    public virtual void Update()
    {
        transform.Rotate(2000, 0, 0);
    }
    public virtual void Main() { }
}
