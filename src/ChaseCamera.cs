/*
 * Follow camera that sits behind and above the car's camera focus at a speed-dependent distance,
 * and smooths both its offset and its up vector from frame to frame.
 */
using UnityEngine;

[AddComponentMenu("Racer/Camera/ChaseCamera")]
public class ChaseCamera : BaseCamera 
{
	public BaseCar car;
	public Rubix.Curve targetDistance;
	public float heightOffset = 5;
	public float upSmoothing = 1;
	public float offsetSmoothing = 5;
	
	[HideInInspector]
	public Vector3 up = Vector3.up;
	
	private Vector3 smoothedUp = Vector3.up;
	private Vector3 lastOffset = Vector3.forward;
	
	public override float FoV
	{
		get
		{
			return 60;
		}
	}
	
	public void Update()
	{
		if(car == null) return;
		
		Camera.main.fieldOfView = 85f;
		
		float dist =  targetDistance.Evaluate(car.SpeedForwards * 2.2369363f);
		
		// Below half the curve's minimum x, the heading comes from the car's forward axis rather
		// than its velocity, so a nearly stopped car does not swing the camera.
		Vector3 dir = Mathf.Abs(car.SpeedForwards * 2.2369363f) > targetDistance.xAxis.min * 0.5f ? car.Velocity.normalized : car.transform.forward;
		
		dir *= dist;
		
		dir = Vector3.Lerp(lastOffset, dir, offsetSmoothing * Time.deltaTime);
		
		Vector3 pos = car.cameraFocus.position - dir + Vector3.up * heightOffset;
		
		transform.position = pos;
		transform.LookAt(car.cameraFocus, smoothedUp);
		
		// This is updated after LookAt, so each frame aims with the previous frame's up vector.
		smoothedUp = Vector3.Lerp(smoothedUp, up, upSmoothing * Time.deltaTime).normalized;
		
		lastOffset = dir;
	}
}
