using UnityEngine;

/// <summary>
/// The multiplayer match: its settings, the match request and the messages to the other players,
/// handed to Game Center.
/// </summary>
[AddComponentMenu("Racer/Multiplayer/Match Tracker")]
public class MatchTracker : MonoBehaviour
{
	[System.Serializable]
	public class MatchData
	{
		public byte track;
		public byte airacers;
		public byte laps;
		
		public MatchData(byte track, byte airacers, byte laps)
		{
			this.track = track;
			this.airacers = airacers;
			this.laps = laps;
		}
	}
	
	static MatchTracker instance = null;
	public static MatchTracker Instance { get { return instance; } }
	
	public MatchData Data = new MatchData(0, 3, 3);
	
	public void Awake()
	{
		if(instance == null)
		{
			instance = this;
		}
	}
	
	public void FindMatch(MatchData data, int players)
	{
		Data = data;
		GameCenterBinding.findMatch(players);
	}
	
	/// <summary>
	/// Each other player's engine sends method, with payload, to its object named target.
	/// </summary>
	public void SendToAll(string target, string method, string payload)
	{
		GameCenterBinding.sendToAllPeers(target, method, payload);
	}
}
