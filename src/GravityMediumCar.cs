/*
 * Sets the global physics gravity to -130 on y when this object enters a trigger tagged
 * GravityMedCar, and to -20 when it exits. Physics.gravity applies to every rigidbody.
 */
using System;
[Serializable]
public class GravityMediumCar : UnityEngine.MonoBehaviour
{
    public GravityMediumCar() { }
    public virtual void OnTriggerEnter(UnityEngine.Collider MedGravity)
    {
        if (MedGravity.tag == "GravityMedCar")
            UnityEngine.Physics.gravity = new UnityEngine.Vector3(0, -130, 0);
    }
    public virtual void OnTriggerExit(UnityEngine.Collider MedGravity)
    {
        if (MedGravity.tag == "GravityMedCar")
            UnityEngine.Physics.gravity = new UnityEngine.Vector3(0, -20, 0);
    }
    public virtual void Main() { }
}
