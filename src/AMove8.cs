/*
 * Shifts this object's starting position along its own axes once, at scene start, choosing each
 * offset from which named marker objects exist in the scene.
 */
using System.Collections;
using System;
[Serializable]
public class AMove8 : UnityEngine.MonoBehaviour
{
    public AMove8() { }
    public virtual System.Collections.IEnumerator Start()
    {
        // The checks are separate ifs, not an else-if chain, so when several markers exist their
        // offsets add up; Translate moves in local space by default.
        if (UnityEngine.GameObject.Find("OVF") && UnityEngine.GameObject.Find("career1"))
            this.transform.Translate(-1.796598f, 0, 31.581f);
        if (UnityEngine.GameObject.Find("SWF") && UnityEngine.GameObject.Find("career1"))
            this.transform.Translate(0, 0, -30.778f);
        if (UnityEngine.GameObject.Find("SWR") && UnityEngine.GameObject.Find("career1"))
            this.transform.Translate(0, 0, -30.8f);
        if (UnityEngine.GameObject.Find("ALPF"))
        {
            if (UnityEngine.GameObject.Find("career1"))
                this.transform.Translate(0, 0, 101);
            // The dukes check runs after a 0.01 second wait. With ALPF, career1 and dukes all
            // present, the local z shift totals 101 - 181 = -80.
            yield return new UnityEngine.WaitForSeconds(0.01f);
            if (UnityEngine.GameObject.Find("dukes"))
            {
                print("XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
                this.transform.Translate(0, 0, -181);
            }
        }
        if (UnityEngine.GameObject.Find("ALPR") && UnityEngine.GameObject.Find("career1"))
            this.transform.Translate(0, 0, 0);
        if (UnityEngine.GameObject.Find("AZF") && UnityEngine.GameObject.Find("career1"))
            this.transform.Translate(0, 0, 0);
        if (UnityEngine.GameObject.Find("AZR") && UnityEngine.GameObject.Find("career1"))
            this.transform.Translate(0, 0, 0);
        if (UnityEngine.GameObject.Find("METF") && UnityEngine.GameObject.Find("career1"))
            this.transform.Translate(0, 0, 0);
        if (UnityEngine.GameObject.Find("METR") && UnityEngine.GameObject.Find("career1"))
            this.transform.Translate(0, 0, 0);
    }
    public virtual void Main() { }
}
