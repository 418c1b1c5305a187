/*
 * Each frame, moves and spins a visible wheel to follow its WheelCollider, and spawns a slip
 * effect when the wheel slides sideways.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignment_Script : MonoBehaviour {

public  WheelCollider CorrespondingCollider;
private  float RotationValue;
public  GameObject SlipPrefab;
 

public virtual void Update (){
 
RaycastHit Hit;
// The ray runs down from the collider's center for the suspension length plus the radius; on a hit
// the wheel rests one radius above the ground.
Vector3 Point = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
 
//Rotate the wheel visual
if(Physics.Raycast(Point,-CorrespondingCollider.transform.up,out Hit,CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius))
	transform.position =(Hit.point + (CorrespondingCollider.transform.up * (CorrespondingCollider.radius))); 
	else
	transform.position =Point - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance; 
 
transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle,0);
// rpm times 6 gives degrees per second (360/60), so 100 rpm over 0.02 seconds adds 12 degrees.
RotationValue += CorrespondingCollider.rpm*6*Time.deltaTime;
 
//Wheel Slip
WheelHit hit;
CorrespondingCollider.GetGroundHit(out hit);
// Spawns the effect every frame that the absolute sideways slip is above 2.
if(!(Mathf.Abs(hit.sidewaysSlip) <= 2) && SlipPrefab) Instantiate(SlipPrefab,hit.point,Quaternion.identity);
 
}
	public virtual void Main() {}
}
