using UnityEngine;
using System.Collections;

/// <summary>
/// Counts down from the start of the race scene and raises OnRaceStart when it reaches zero.
/// </summary>
[AddComponentMenu("Racer/Race/Countdown")]
public class Countdown : MonoBehaviour
{
	public delegate void RaceStartHandler();
	
	public event RaceStartHandler OnRaceStart;
	
	public float seconds = 3;
	
	public IEnumerator Start()
	{
		yield return new WaitForSeconds(seconds);
		Debug.Log("Race started");
		if(OnRaceStart != null)
			OnRaceStart();
	}
}
