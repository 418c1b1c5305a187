using UnityEngine;

/// <summary>
/// The race time: 0 until the countdown ends, then the seconds since.
/// </summary>
[AddComponentMenu("Racer/Race/Race Timer")]
public class RaceTimer : MonoBehaviour
{
	public Countdown countdown;
	
	float startTime = -1;
	
	public float TimeNow
	{
		get { return startTime < 0 ? 0 : Time.time - startTime; }
	}
	
	public void Reset()
	{
		countdown = FindObjectOfType(typeof(Countdown)) as Countdown;
	}
	
	public void OnEnable()
	{
		countdown.OnRaceStart += HandleCountdownOnRaceStart;
	}
	
	public void OnDisable()
	{
		countdown.OnRaceStart -= HandleCountdownOnRaceStart;
	}
	
	void HandleCountdownOnRaceStart ()
	{
		startTime = Time.time;
	}
}
