/*
 * Adapts UI transforms once, in Start, to how the device screen's aspect compares with
 * TargetResolution. NonUniformScale stretches local x scale, RepositionHorizontally moves objects
 * away from the horizontal centre of the target resolution, and UniformScale scales all axes by
 * the actual aspect over the target aspect.
 */
using UnityEngine;

[AddComponentMenu("Racer/BSGUI/Resolution Adaption/Non-Uniform Scale")]
public class NonUniformScale : MonoBehaviour 
{
	public Vector2 axisScale = Vector2.one;
	
	public void Start()
	{
		
		float longSide = Camera.main.pixelWidth;
		float shortSide = Camera.main.pixelHeight;
		
		// Taking the longer and shorter sides makes the result independent of orientation: 640x960
		// and 960x640 both give an aspect of 1.5.
		longSide = Mathf.Max(Screen.width, Screen.height);
		shortSide = Mathf.Min(Screen.width, Screen.height);
		
		float aspect = longSide / shortSide;
		
		float sampleResolution = TargetResolution.Resolution.y * aspect;
		// e.g. a 1.5 aspect with the 960x640 target gives 640 * 1.5 / 960 + 0.19 = 1.19.
		float multiplier = sampleResolution / TargetResolution.Resolution.x + 0.19f;
		
		Vector3 s = transform.localScale;
		
		// axisScale.x blends the two values: 0 keeps the current x scale, 1 uses the multiplier
		// and 0.5 lands halfway. Only x is written.
		s.x = Mathf.Lerp(s.x, multiplier, axisScale.x);
		
		transform.localScale = s;
	}
}

[AddComponentMenu("Racer/BSGUI/Resolution Adaption/Reposition Horizontally")]
public class RepositionHorizontally : MonoBehaviour 
{
	public void Start()
	{
		// Uses raw width over height, so unlike NonUniformScale the result depends on orientation.
		float aspect = (float)Screen.width / Screen.height;
		float sampleResolution = TargetResolution.Resolution.y * aspect;
		float multiplier = sampleResolution / TargetResolution.Resolution.x + 0.155f;
		
		float center = TargetResolution.Resolution.x * 0.5f;
		float dist = transform.localPosition.x - center;
		// Distance from the centre is scaled, so an object 100 units right of centre with a
		// multiplier of 1.3 ends 130 units right of it.
		float scale = dist * multiplier;
		Vector3 lp = transform.localPosition;
		lp.x = center + scale;
		transform.localPosition = lp;
	}
}

[AddComponentMenu("Racer/BSGUI/Resolution Adaption/Uniform Scale")]
public class UniformScale : MonoBehaviour 
{
	public void Start()
	{
		float aspect = (float)Screen.width / Screen.height;
		float targetAspect = TargetResolution.AspectRatio;
		// For example, a 1.78 screen aspect against a 1.5 target aspect scales everything by about
		// 1.19.
		float scale = aspect / targetAspect;
		transform.localScale = Vector3.one * scale;
	}
}
