using UnityEngine;

/// <summary>
/// Tilt steering; its sensitivity is set from the options slider.
/// </summary>
[AddComponentMenu("Racer/Controls/Accelerometer")]
public class AccelerometerControls : MonoBehaviour
{
	public BSGUIStraightSlider slider;
	public float sensitivity = 0.5f;
	
	public void SyncSensitivity()
	{
		sensitivity = slider.percentageAlong;
	}
}
