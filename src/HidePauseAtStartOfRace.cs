/*
 * Hides this object's renderer for the first seven seconds after start, then shows it again; only
 * drawing is switched off.
 */
using System.Collections;
using System;
[Serializable]
public class HidePauseAtStartOfRace : UnityEngine.MonoBehaviour
{
    public HidePauseAtStartOfRace() { }
    public virtual System.Collections.IEnumerator Start()
    {
        this.renderer.enabled = false;
        yield return new UnityEngine.WaitForSeconds(7);
        this.renderer.enabled = true;
    }
    public virtual void Main() { }
}
