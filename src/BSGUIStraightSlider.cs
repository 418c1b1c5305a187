using UnityEngine;

/// <summary>
/// A slider whose knob sits percentageAlong (0 to 1) of the way from start to end; the knob follows
/// the pointer while held and on release, and changed is raised when it moves.
/// </summary>
[AddComponentMenu("Racer/BSGUI/Straight Slider")]
public class BSGUIStraightSlider : Clickable
{
	public delegate void ChangedHandler(BSGUIStraightSlider sender, float oldPercentageAlong, float percentageAlong);
	
	public event ChangedHandler changed;
	
	public Transform start;
	public Transform end;
	
	float along = 0.5f;
	
	public float percentageAlong
	{
		get { return along; }
		set
		{
			float old = along;
			along = Mathf.Clamp01(value);
			if(along != old && changed != null)
				changed(this, old, along);
		}
	}
	
	protected override void OnClick(TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		base.OnClick(touch, hitPoint, type);
		if(type == ClickedEvent.held || type == ClickedEvent.released)
		{
			Vector3 line = end.position - start.position;
			percentageAlong = Vector3.Dot(hitPoint - start.position, line) / line.sqrMagnitude;
		}
	}
}
