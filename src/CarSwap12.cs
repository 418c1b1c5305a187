/*
 * When an object named career1 exists at start, swaps the world position and rotation of the
 * objects named 8 and 12.
 */
using System;
[Serializable]
public class CarSwap12 : UnityEngine.MonoBehaviour
{
    public CarSwap12() { }
    public virtual void Start()
    {
        if (UnityEngine.GameObject.Find("career1"))
        {
            var OvertureC = UnityEngine.GameObject.Find("8");
            var DukesC = UnityEngine.GameObject.Find("12");
            // The first object's pose is saved before it is overwritten, so the second can receive
            // it; a failed Find returns null, so both names must exist.
            var Pos1 = OvertureC.transform.position;
            var Rot1 = OvertureC.transform.rotation;
            OvertureC.transform.position = DukesC.transform.position;
            OvertureC.transform.rotation = DukesC.transform.rotation;
            DukesC.transform.position = Pos1;
            DukesC.transform.rotation = Rot1;
        }
    }
    public virtual void Main() { }
}
