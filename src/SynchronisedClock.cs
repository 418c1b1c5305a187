using UnityEngine;

/// <summary>
/// The clock shared by the players of a match; LockTime holds it.
/// </summary>
[AddComponentMenu("Racer/Multiplayer/Synchronised Clock")]
public class SynchronisedClock : MonoBehaviour
{
	static SynchronisedClock instance = null;
	public static SynchronisedClock Instance { get { return instance; } }
	
	public bool LockTime = false;
	
	public void Awake()
	{
		if(instance == null)
		{
			instance = this;
		}
	}
}
