/*
 * Three seconds after start, sets this collider's friction to 0.9 dynamic and 1.2 static when a
 * dukes object exists.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class WallColliderIfHardCar : MonoBehaviour {
	
public virtual IEnumerator  Start (){
    
    yield return  new WaitForSeconds(3);
	
	if(GameObject.Find("dukes") != null) 
			{
			collider.material.dynamicFriction = 0.9f;
			collider.material.staticFriction = 1.2f;
			}
			
	else
		print("something");
}	
	
	public virtual void Main() {}
}
