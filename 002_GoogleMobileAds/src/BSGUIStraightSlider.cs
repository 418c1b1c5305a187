using UnityEngine;

/// <summary>
/// A slider whose knob sits percentageAlong (0 to 1) of its length; changed is raised when it moves.
/// </summary>
[AddComponentMenu("Racer/BSGUI/Straight Slider")]
public class BSGUIStraightSlider : MonoBehaviour
{
	public delegate void ChangedHandler(BSGUIStraightSlider sender, float oldPercentageAlong, float percentageAlong);
	
	public event ChangedHandler changed;
	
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
}
