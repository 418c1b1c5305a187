/*
 * Raises this rigidbody's mass from 1500 to 2250 while it is inside a MassZone-tagged trigger.
 */
using UnityEngine;
[System.Serializable]
public class PlayerMassZone : MonoBehaviour {
	
		public virtual void Start (){
		  rigidbody.mass = 1500;
		}
		
			public virtual void OnTriggerEnter ( Collider MassZone  ){{
		
		  if (MassZone.tag == "MassZone"){
		   rigidbody.mass = 2250;
		}}}
		
		    /// <summary>
		    /// Leaving any MassZone resets the mass to 1500, even if another zone still overlaps.
		    /// </summary>
		    public virtual void OnTriggerExit ( Collider MassZone  ){{
		
		   if (MassZone.tag == "MassZone"){
		   rigidbody.mass = 1500;
		}
		
		}}
	
	

	
	
		public virtual void Main() {}
}
