using UnityEngine;
[System.Serializable]
public class PlayerMassZone : MonoBehaviour {
	
		public override void Start (){
		  rigidbody.mass = 1500;
		}
		
			/// <summary>
			/// Entering raises mass by half, from 1500 to 2250. Leaving any MassZone restores 1500.
			/// </summary>
			public override void OnTriggerEnter ( Collider MassZone  ){{
		
		  if (MassZone.tag == "MassZone"){
		   rigidbody.mass = 2250;
		}}}
		
		    public override void OnTriggerExit ( Collider MassZone  ){{
		
		   if (MassZone.tag == "MassZone"){
		   rigidbody.mass = 1500;
		}
		
		}}
	
	

	
	
		public override void Main() {}
}
