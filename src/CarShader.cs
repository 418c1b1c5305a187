/*
 * Declares a component whose only method, Main, has an empty body.
 */
using System;
[Serializable]
public class CarShader : UnityEngine.MonoBehaviour
{
    public CarShader() { }
    public virtual void Main() { }
}
