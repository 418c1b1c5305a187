/*
 * Abstract camera behaviour whose subclasses report the field of view they want through FoV.
 */
using UnityEngine;

public abstract class BaseCamera : MonoBehaviour 
{
	public abstract float FoV
	{
		get;
	}
}
