using UnityEngine;
using System.Collections.Generic;
using Racer;

/// <summary>
/// The race's track: its path and laps, and where each car is on it.
/// </summary>
[AddComponentMenu("Racer/Track Data")]
public class TrackData : MonoBehaviour
{
	static TrackData instance = null;
	public static TrackData Instance { get { return instance; } }
	
	public Melrera.Path.SmoothedPath path;
	public int laps = 3;
	public float targetTimePerLap = 60;
	
	List<TrackCache> caches = new List<TrackCache>();
	
	public int Racers
	{
		get { return caches.Count; }
	}
	
	public IEnumerable<CarV3> Cars
	{
		get
		{
			foreach(TrackCache c in caches)
				yield return c.car;
		}
	}
	
	public TrackCache this[CarV3 car]
	{
		get { return caches.Find(c => c.car == car); }
	}
	
	public void Awake()
	{
		if(instance == null)
		{
			instance = this;
		}
	}
	
	public void Add(CarV3 car)
	{
		TrackCache c = new TrackCache();
		c.car = car;
		path.DistanceAlong(car.transform.position, ref c.cache);
		caches.Add(c);
	}
	
	/// <summary>
	/// The total grows by what each car moved along the path since the last frame; crossing the
	/// start line, which makes the distance along jump by about a length, counts as going on.
	/// </summary>
	public void Update()
	{
		float length = path.Length;
		foreach(TrackCache c in caches)
		{
			float last = c.cache.normalisedDistanceAlong;
			float moved = path.DistanceAlong(c.car.transform.position, ref c.cache) - last;
			if(moved < -length * 0.5f)
				moved += length;
			else if(moved > length * 0.5f)
				moved -= length;
			c.totalDistance += moved;
		}
	}
}
