/*
 * Sets this rigidbody's angular drag from the tag of a trigger it enters, and puts back a base
 * value when it leaves. Start fixes the base value once from scene marker objects. Both trigger
 * handlers test the same tags in the same order, so each zone's entry value is undone on exit.
 */
using System;
[Serializable]
public class DragChange : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// The base angular drag restored on exit: 22.75 when an object named Alpine or Metro exists,
    /// otherwise 24.
    /// </summary>
    private float TurnAmmount;
    public DragChange() { }
    public virtual void Start()
    {
        if (UnityEngine.GameObject.Find("Alpine"))
            TurnAmmount = 22.75f;
        else if (UnityEngine.GameObject.Find("Metro"))
            TurnAmmount = 22.75f;
        else
            TurnAmmount = 24;
    }
    /// <summary>
    /// Lower angular drag lets the body turn more freely. DriftZone drops it to 0.4, the Mid zones
    /// raise it to 14 or 8, and the Low zones to 20. The HardCar zone acts only while a
    /// goliathsingle object exists.
    /// </summary>
    public virtual void OnTriggerEnter(UnityEngine.Collider DZone)
    {
        if (DZone.tag == "DriftZone")
            this.rigidbody.angularDrag = 0.4f;
        else if (DZone.tag == "DriftZoneMid")
            this.rigidbody.angularDrag = 14;
        else if (DZone.tag == "DriftZoneMidHigh")
            this.rigidbody.angularDrag = 8;
        else if (DZone.tag == "DriftZoneLow")
            this.rigidbody.angularDrag = 20;
        else if (DZone.tag == "DriftZoneLowHardCar" && UnityEngine.GameObject.Find("goliathsingle") != null)
        {
            print("WORKING WORKING WORKING WORKING WORKING WORKING WORKING WORKING WORKING WORKING WORKING WORKING WORKING WORKING WORKING ");
            this.rigidbody.angularDrag = 20;
        }
    }
    /// <summary>
    /// Exits are not counted per zone, so leaving one of two overlapping drift zones restores the
    /// base value while the other zone is still entered.
    /// </summary>
    public virtual void OnTriggerExit(UnityEngine.Collider DZone)
    {
        if (DZone.tag == "DriftZone")
            this.rigidbody.angularDrag = TurnAmmount;
        else if (DZone.tag == "DriftZoneMid")
            this.rigidbody.angularDrag = TurnAmmount;
        else if (DZone.tag == "DriftZoneMidHigh")
            this.rigidbody.angularDrag = TurnAmmount;
        else if (DZone.tag == "DriftZoneLow")
            this.rigidbody.angularDrag = TurnAmmount;
        else if (DZone.tag == "DriftZoneLowHardCar" && UnityEngine.GameObject.Find("goliathsingle") != null)
        {
            print("FINISHED FINISHED FINISHED FINISHED FINISHED FINISHED FINISHED FINISHED FINISHED FINISHED FINISHED FINISHED FINISHED FINISHED ");
            this.rigidbody.angularDrag = TurnAmmount;
        }
    }
    public virtual void Main() { }
}
