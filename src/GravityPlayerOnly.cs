/*
 * Sets scene-wide gravity to -130 on y when this object enters a trigger tagged GravityPlayerOnly,
 * and to -20 when it leaves.
 */
using System;
[Serializable]
public class GravityPlayerOnly : UnityEngine.MonoBehaviour
{
    public GravityPlayerOnly() { }
    /// <summary>
    /// The parameter shares the class name, so inside these handlers that name means the collider.
    /// Physics.gravity is global, so the stronger pull reaches every rigidbody until exit.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider GravityPlayerOnly)
    {
        if (GravityPlayerOnly.tag == "GravityPlayerOnly")
        {
            print(" HIT HIT HIT HIT HIT HIT HIT HIT HIT HIT HIT");
            UnityEngine.Physics.gravity = new UnityEngine.Vector3(0, -130, 0);
        }
    }
    public virtual void OnTriggerExit(UnityEngine.Collider GravityPlayerOnly)
    {
        if (GravityPlayerOnly.tag == "GravityPlayerOnly")
            UnityEngine.Physics.gravity = new UnityEngine.Vector3(0, -20, 0);
    }
    public virtual void Main() { }
}
