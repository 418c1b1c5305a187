using UnityEngine;

/// <summary>
/// Text shown in the game's own font; Text is what it shows, or what the player typed into it.
/// </summary>
[AddComponentMenu("Racer/BSGUI/Custom Font")]
public class CustomFont : MonoBehaviour
{
	public string Text = string.Empty;
}
