using UnityEngine;

/// <summary>
/// Builds a single player race from the SinglePlayerTracker's settings: the laps, one AI per
/// racer allocated from the Director's pool, then hides the loading screen.
/// </summary>
[AddComponentMenu("Racer/Single Player/World Builder")]
public class SingleWorldBuilder : MonoBehaviour
{
	static SingleWorldBuilder instance = null;
	public static SingleWorldBuilder Instance { get { return instance; } }
	
	string trackName;
	public string TrackName { get { return trackName; } }
	
	public void Awake()
	{
		if(instance == null)
		{
			instance = this;
		}
		trackName = LoadingScreen.Instance.screen;
	}
	
	public void Start()
	{
		SinglePlayerTracker tracker = SinglePlayerTracker.Instance;
		TrackData.Instance.laps = tracker.Laps;
		for(int i = 0; i < tracker.TotalAI; i++)
			Director.Instance.Allocate(tracker.TotalAI);
		LoadingScreen.Instance.HideNow();
	}
}
