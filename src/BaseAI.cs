/*
 * Base for AI components that report their distance along a track.
 */
using UnityEngine;
using Melrera.Path;

public abstract class BaseAI : MonoBehaviour
{

	public SmoothedPath track;
	public BaseCar car;
	
	public abstract float DistanceAlong{get;}
}
