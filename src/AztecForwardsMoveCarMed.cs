/*
 * At start, moves this object 30 units back along its local z axis when an object named dukes
 * exists.
 */
using System;
[Serializable]
public class AztecForwardsMoveCarMed : UnityEngine.MonoBehaviour
{
    public AztecForwardsMoveCarMed() { }
    public virtual void Start()
    {
        if (UnityEngine.GameObject.Find("dukes") != null)
            this.transform.Translate(0, 0, -30);
    }
    public virtual void Main() { }
}
