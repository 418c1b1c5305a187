/*
 * While this body touches an object tagged wall, each collision-stay callback adds 0.4 of downward
 * velocity to it, whatever its mass.
 */
using System;
using UnityEngine;
[Serializable]
public class AntiFlip : MonoBehaviour
{
    public AntiFlip() { }
    public virtual void OnCollisionStay(Collision col)
    {
        if (col.gameObject.tag == "wall")
        {
            this.rigidbody.AddForce(-Vector3.up * 0.4f, ForceMode.VelocityChange);
            print("WORKING WORKING WORKING");
        }
    }
    public virtual void Main() { }
}
