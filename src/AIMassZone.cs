/*
 * Keeps this rigidbody at a mass of 25000 except while it is inside a trigger tagged MassZone,
 * where its mass drops to 1500.
 */
using System;
[Serializable]
public class AIMassZone : UnityEngine.MonoBehaviour
{
    public AIMassZone() { }
    /// To increase the ai mass after the collider. 
    public virtual void Start()
    {
        this.rigidbody.mass = 25000;
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider MassZone)
    {
        if (MassZone.tag == "MassZone")
            this.rigidbody.mass = 1500;
    }
    /// <summary>
    /// Leaving any MassZone restores 25000 at once, even if another MassZone trigger still overlaps
    /// the body.
    /// </summary>
    public virtual void OnTriggerExit(UnityEngine.Collider MassZone)
    {
        if (MassZone.tag == "MassZone")
            this.rigidbody.mass = 25000;
    }
    public virtual void Main() { }
}
