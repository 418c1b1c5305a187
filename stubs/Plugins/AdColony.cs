// Stand-in for the AdColony video ad plug-in: an ad service that is not here. It keeps the zones it
// was configured with and plays (logs and records) a video only for one of them.
using System.Collections.Generic;
using UnityEngine;

public static class AdColony
{
	static readonly List<string> zones = new List<string>();

	/// <summary>The zones whose video was played, in order.</summary>
	public static readonly List<string> videosPlayed = new List<string>();

	static AdColony()
	{
		Engine.Cleared += () => { zones.Clear(); videosPlayed.Clear(); };
	}

	public static void Configure(string version, string appId, string[] zoneIds)
	{
		zones.Clear();
		zones.AddRange(zoneIds);
		Debug.Log("AdColony configured: " + appId + " with " + zoneIds.Length + " zones");
	}

	public static bool ShowVideoAd(string zoneId)
	{
		if (!zones.Contains(zoneId))
		{
			Debug.Log("AdColony: zone " + zoneId + " is not configured");
			return false;
		}
		videosPlayed.Add(zoneId);
		Debug.Log("AdColony: playing video for zone " + zoneId);
		return true;
	}
}
