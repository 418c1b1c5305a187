/*
 * On a collision with a collider that has no rigidbody and is on the wall layer, rights the HUD's
 * player car if the impact is strong enough.
 */
using UnityEngine;

public class AutoResetCar : MonoBehaviour {

	public SelfRightMechanism righter;
	public HUDCenter hud;

	public void OnCollisionEnter(Collision collision)
	{
		hud = FindObjectOfType(typeof(HUDCenter)) as HUDCenter;
		righter = FindObjectOfType(typeof(SelfRightMechanism)) as SelfRightMechanism;
		
		float sqrMagnitude= collision.relativeVelocity.sqrMagnitude;
		
		if(collision.contacts.Length > 0)
		{
			// The impact is the relative velocity along the first contact normal, squared, so 2000
			// needs roughly 44.7 units per second head-on.
			sqrMagnitude = Vector3.Dot(collision.contacts[0].normal, collision.relativeVelocity);
			sqrMagnitude = sqrMagnitude * sqrMagnitude;
		}
		
		if(collision.rigidbody == null && collision.collider.gameObject.layer == LayerMask.NameToLayer("wall") && sqrMagnitude > 2000)
		{
			righter.Right( hud.playerCar);
		}
	}
}
