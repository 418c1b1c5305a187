// Stand-in for the Game Center plug-in: a sign-in and matchmaking service that is not here. The host
// sets the signed-in player; match requests and messages to the peers are kept and logged, as there
// are no peers.
using System.Collections.Generic;
using UnityEngine;

public static class GameCenterBinding
{
	/// <summary>The signed-in player's identifier; the host sets it.</summary>
	public static string player;

	/// <summary>The player counts asked for, in order.</summary>
	public static readonly List<int> matchRequests = new List<int>();

	/// <summary>Each message as "target.method(payload)", in order.</summary>
	public static readonly List<string> sentToAll = new List<string>();

	static GameCenterBinding()
	{
		Engine.Cleared += () => { player = null; matchRequests.Clear(); sentToAll.Clear(); };
	}

	public static string playerIdentifier() { return player; }

	public static void findMatch(int players)
	{
		matchRequests.Add(players);
		Debug.Log("Game Center: finding a match for " + players + " players");
	}

	public static void sendToAllPeers(string target, string method, string payload)
	{
		sentToAll.Add(target + "." + method + "(" + payload + ")");
		Debug.Log("Game Center: to all peers " + target + "." + method + "(" + payload + ")");
	}
}
