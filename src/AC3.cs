/*
 * Activates the assigned start object once, when this component's Start runs.
 */
using System;
[Serializable]
public class AC3 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject start;
    public AC3() { }
    public virtual void Start()
    {
        start.active = true;
    }
    public virtual void Main() { }
}
