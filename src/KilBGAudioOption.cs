/*
 * Declares a component whose Start and Main bodies are empty.
 */
using System;
[Serializable]
public class KilBGAudioOption : UnityEngine.MonoBehaviour
{
    public KilBGAudioOption() { }
    public virtual void Start()
    {
    }
    public virtual void Main() { }
}
