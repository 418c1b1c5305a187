/*
 * Deactivates this object at start on iPhone 3GS, iPhone 4, third- and fourth-generation iPod
 * touch, and first-generation iPad.
 */
using UnityEngine;
[System.Serializable]
public class StopParticles : MonoBehaviour {
	
	public virtual void Start (){

     // Any other generation, including later or unknown iPads, leaves the object active.
     if(iPhoneSettings.generation == iPhoneGeneration.iPhone3GS)
 	      gameObject.active = false;
          else if(iPhoneSettings.generation == iPhoneGeneration.iPhone4)
		  gameObject.active = false;
		  else if(iPhoneSettings.generation == iPhoneGeneration.iPodTouch4Gen)
		  gameObject.active = false;
		  else if(iPhoneSettings.generation == iPhoneGeneration.iPodTouch3Gen)
		  gameObject.active = false;
		  else if(iPhoneSettings.generation == iPhoneGeneration.iPad1Gen)
		  gameObject.active = false;


             
	}
		public virtual void Main() {}
}
