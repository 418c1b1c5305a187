using UnityEngine;

/// <summary>
/// A clickable that also raises changed, with itself as the sender, for each of its clicks.
/// </summary>
[AddComponentMenu("Racer/BSGUI/Button")]
public class BSGUIButton : Clickable
{
	public delegate void ChangedHandler(BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type);
	
	public event ChangedHandler changed;
	
	protected override void OnClick(TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		base.OnClick(touch, hitPoint, type);
		if(changed != null)
			changed(this, touch, hitPoint, type);
	}
}
