using UnityEngine;

/// <summary>
/// A race car; it joins the track's racers when it starts.
/// </summary>
[AddComponentMenu("Racer/Car/Car V3")]
public class CarV3 : BaseCar
{
	public void Start()
	{
		if(TrackData.Instance != null)
			TrackData.Instance.Add(this);
	}
}
