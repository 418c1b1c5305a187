using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The career profiles and the seasons they race through.
/// </summary>
[AddComponentMenu("Racer/Career/Career Manager")]
public class CareerManager : MonoBehaviour
{
	[System.Serializable]
	public class Profile
	{
		public string name;
		// The last season completed; -1 before any.
		public int lastSeason = -1;
		// The race of the current season to run next.
		public int race = 0;
	}
	
	[System.Serializable]
	public class SeasonData
	{
		public int[] tracks;
	}
	
	static CareerManager instance = null;
	public static CareerManager Instance { get { return instance; } }
	
	public SeasonData[] seasons;
	public List<Profile> profiles = new List<Profile>();
	public GameObject trophyScreen;
	
	int activeProfile;
	
	public int ActiveProfile
	{
		get { return activeProfile; }
		set { activeProfile = value; }
	}
	
	public Profile this[int index]
	{
		get { return profiles[index]; }
	}
	
	public void Awake()
	{
		if(instance == null)
		{
			instance = this;
		}
	}
	
	/// <summary>
	/// Adds a profile of that name and returns its index.
	/// </summary>
	public int New(string name)
	{
		Profile p = new Profile();
		p.name = name;
		profiles.Add(p);
		return profiles.Count - 1;
	}
	
	/// <summary>
	/// The season after the last one completed; after the last season, the last season.
	/// </summary>
	public SeasonData Season(Profile profile)
	{
		return seasons[Mathf.Clamp(profile.lastSeason + 1, 0, seasons.Length - 1)];
	}
	
	public void HideTrophyScreen(Profile profile)
	{
		trophyScreen.SetActiveRecursively(false);
	}
}
