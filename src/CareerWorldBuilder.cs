using UnityEngine;

/// <summary>
/// Builds a career race; TrackName is the screen that the loading screen was asked for. It hides
/// the loading screen once the race is built.
/// </summary>
[AddComponentMenu("Racer/Career/World Builder")]
public class CareerWorldBuilder : MonoBehaviour
{
	static CareerWorldBuilder instance = null;
	public static CareerWorldBuilder Instance { get { return instance; } }
	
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
		LoadingScreen.Instance.HideNow();
	}
}
