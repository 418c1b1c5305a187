/*
 * Opens a fixed web page when the linked BSGUIButton reports a release, listening to the button's
 * changed event only while this component is enabled.
 */
using UnityEngine;

[AddComponentMenu("Racer/BSGUI/Actions/Button/Load Scene")]
public class webpage : MonoBehaviour
{
	
	public BSGUIButton	button;

	public bool autoHide = true;

	public void Reset()
	{
		// Unity calls Reset in the editor, so the button defaults to one on the same GameObject.
		button = GetComponent<BSGUIButton>();
	}

	public void OnEnable()
	{
		// button must be assigned first, or this throws.
		button.changed += HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed -= HandleButtonchanged;
	}

	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		// Only releases open the page; other events are ignored.
		if (type == ClickedEvent.released)
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.renrotra.burningrubber");
		}
	}
}
