using UnityEngine;

/// <summary>
/// The multiplayer lobby; the local player is locked in once the car is chosen.
/// </summary>
[AddComponentMenu("Racer/Multiplayer/Lobby")]
public class Lobby : MonoBehaviour
{
	public bool localLocked = false;
	
	public void LockLocal()
	{
		localLocked = true;
	}
}
