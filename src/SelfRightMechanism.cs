using UnityEngine;

/// <summary>
/// Puts a crashed car back on its wheels.
/// </summary>
[AddComponentMenu("Racer/Car/Self Right Mechanism")]
public class SelfRightMechanism : MonoBehaviour
{
	/// <summary>
	/// Stands the car upright, facing its heading along the ground, and stops it.
	/// </summary>
	public void Right(BaseCar car)
	{
		Vector3 heading = car.transform.forward;
		heading.y = 0;
		car.transform.rotation = Quaternion.LookRotation(heading, Vector3.up);
		car.rigidbody.velocity = Vector3.zero;
	}
}
