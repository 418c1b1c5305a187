/*
 * While any collider is inside this trigger, world gravity is -200 on y; leaving restores -20.
 */
using UnityEngine;
[System.Serializable]
public class GRAVITY2 : MonoBehaviour {
	
    public virtual void OnTriggerEnter (Collider other   ){
			Physics.gravity = new Vector3(0, -200, 0); 
	}
	
	
	   public virtual void OnTriggerExit (Collider other ){
	   
	    Physics.gravity = new Vector3(0, -20, 0);
	}

	
	
	public virtual void Main() {}
}
