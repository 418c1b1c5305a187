/*
 * Records this object's rotation every physics step, and snaps back to the last recorded rotation
 * when it touches a trigger tagged PlayerCar.
 */
using System;
[Serializable]
public class AISpinPrevent : UnityEngine.MonoBehaviour
{
    public UnityEngine.Quaternion OriginalPosition;
    public AISpinPrevent() { }
    public virtual void FixedUpdate()
    {
        OriginalPosition = this.transform.rotation;
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider hit)
    {
        if (hit.transform.tag == "PlayerCar")
            this.transform.rotation = OriginalPosition;
    }
    public virtual void Main() { }
}
