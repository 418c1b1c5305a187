/*
 * Each physics step that a rigidbody remains inside this trigger, it gains 0.4 of downward
 * velocity, regardless of its mass.
 */
using UnityEngine;
using System;
[Serializable]
public class Gravity : UnityEngine.MonoBehaviour
{
    public Gravity() { }
    public virtual void OnTriggerStay(Collider other)
    {
        if (other.attachedRigidbody)
            other.attachedRigidbody.AddForce(-Vector3.up * 0.4f, UnityEngine.ForceMode.VelocityChange);
    }
    public virtual void Main() { }
}
