/*
 * Each physics step that a rigidbody stays inside this trigger, it gains 0.4 of downward velocity,
 * whatever its mass.
 */
using System;
[Serializable]
public class DOWNFORCE : UnityEngine.MonoBehaviour
{
    public DOWNFORCE() { }
    public virtual void OnTriggerStay(UnityEngine.Collider other)
    {
        if (other.attachedRigidbody)
            other.attachedRigidbody.AddForce(-UnityEngine.Vector3.up * 0.4f, UnityEngine.ForceMode.VelocityChange);
    }
    public virtual void Main() { }
}
