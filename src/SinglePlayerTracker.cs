/*
 * Holds single-player race settings in one MatchData, exposed as int properties, and makes the
 * first component to run Awake reachable through the static Instance.
 */
using UnityEngine;
using System;


[AddComponentMenu("Racer/Single Player/Tracker")]
public class SinglePlayerTracker : MonoBehaviour {
	
	private static SinglePlayerTracker instance = null;
	
	public static SinglePlayerTracker Instance {
		get {
			return instance;
		}
	}
	
	public int playerCarId;
	
	MatchTracker.MatchData match = new MatchTracker.MatchData(0, 3, 3);
	
	public int Track
	{
		get { return match.track; }
		// Setters cast to byte, so setting 300 stores 44.
		set { match.track = (byte)value; }
	}
	
	public int TotalAI
	{
		get { return match.airacers; }
		set { match.airacers = (byte)value; }
	}
	
	public int Laps
	{
		get { return match.laps; }
		set { match.laps = (byte)value; }
	}

	public void Awake()
	{
		// Later copies leave the first instance in place.
		if(instance == null)
		{
			instance = this;
		}
	}

}
