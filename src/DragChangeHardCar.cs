/*
 * Lowers this rigidbody's angular drag inside three tagged drift-zone triggers, and restores a
 * base value chosen at start when it leaves; other tags change nothing.
 */
using System;
[Serializable]
public class DragChangeHardCar : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// The base value: 11.25 when an object named Alpine or Metro exists, otherwise 12.5.
    /// </summary>
    private float TurnAmmount;
    public DragChangeHardCar() { }
    public virtual void Start()
    {
        if (UnityEngine.GameObject.Find("Alpine"))
            TurnAmmount = 11.25f;
        else if (UnityEngine.GameObject.Find("Metro"))
            TurnAmmount = 11.25f;
        else
            TurnAmmount = 12.5f;
    }
    /// <summary>
    /// Example: in a scene with neither marker, entering DriftZoneMid sets 7 and leaving it returns
    /// 12.5.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider DZone)
    {
        if (DZone.tag == "DriftZone")
            this.rigidbody.angularDrag = 0.4f;
        else if (DZone.tag == "DriftZoneMid")
            this.rigidbody.angularDrag = 7;
        else if (DZone.tag == "DriftZoneMidHigh")
            this.rigidbody.angularDrag = 4;
    }
    public virtual void OnTriggerExit(UnityEngine.Collider DZone)
    {
        if (DZone.tag == "DriftZone")
            this.rigidbody.angularDrag = TurnAmmount;
        else if (DZone.tag == "DriftZoneMid")
            this.rigidbody.angularDrag = TurnAmmount;
        else if (DZone.tag == "DriftZoneMidHigh")
            this.rigidbody.angularDrag = TurnAmmount;
    }
    public virtual void Main() { }
}
