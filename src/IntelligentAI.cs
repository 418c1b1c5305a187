using UnityEngine;
using Melrera.Path;

/// <summary>
/// Drives its car along the track at its target speed, times the car's acceleration, and is one of
/// the Director's registered AI while enabled.
/// </summary>
[RequireComponent(typeof(CarV3))]
[AddComponentMenu("Racer/AI/Intelligent AI")]
public class IntelligentAI : BaseAI
{
	public float targetSpeedMPH = 0;
	
	float distanceAlong = 0;
	DistanceAlongCache cache = new DistanceAlongCache();
	
	public override float DistanceAlong
	{
		get { return distanceAlong; }
	}
	
	public void Reset()
	{
		car = GetComponent<BaseCar>();
		track = FindObjectOfType(typeof(SmoothedPath)) as SmoothedPath;
	}
	
	public void OnEnable()
	{
		if(Director.Instance != null)
			Director.Instance.Register(this);
	}
	
	public void OnDisable()
	{
		if(Director.Instance != null)
			Director.Instance.Unregister(this);
	}
	
	public void Start()
	{
		distanceAlong = track.DistanceAlong(transform.position, ref cache);
	}
	
	public void Update()
	{
		// 0.44704 converts mph to metres per second.
		float speed = targetSpeedMPH * 0.44704f * car.Acceleration;
		distanceAlong += speed * Time.deltaTime;
		transform.position = track.PositionAtDistanceAlong(distanceAlong, ref cache);
		Vector3 ahead = track.PositionAtDistanceAlong(distanceAlong + 1, ref cache);
		transform.rotation = Quaternion.LookRotation(ahead - transform.position, Vector3.up);
	}
}
