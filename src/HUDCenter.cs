using UnityEngine;

/// <summary>
/// The race HUD; it follows the player's car.
/// </summary>
[AddComponentMenu("Racer/HUD/Center")]
public class HUDCenter : MonoBehaviour
{
	public CarV3 playerCar;
}
