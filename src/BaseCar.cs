using UnityEngine;

/// <summary>
/// What the cameras, the AI and the Director read of a car.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public abstract class BaseCar : MonoBehaviour
{
	public Transform bonetCamera;
	public Transform bumperCamera;
	public Transform cameraFocus;
	
	float acceleration;
	
	/// <summary>
	/// Throttle, from 0 to 1.
	/// </summary>
	public float Acceleration
	{
		get { return acceleration; }
		set { acceleration = value; }
	}
	
	public Vector3 Velocity
	{
		get { return rigidbody.velocity; }
	}
	
	/// <summary>
	/// Speed along the car's own forward axis; negative when reversing.
	/// </summary>
	public float SpeedForwards
	{
		get { return Vector3.Dot(Velocity, transform.forward); }
	}
}
