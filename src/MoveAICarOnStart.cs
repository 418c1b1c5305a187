/*
 * Checks which marker object exists in the scene to pick the track, then 4.6 seconds after start
 * pushes this car along its local z axis by a distance set for that track.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class MoveAICarOnStart : MonoBehaviour {

	
	
    
	
	/// <summary>
	/// The chain is tested once, top to bottom, so only the first marker found decides the move;
	/// with no marker the coroutine ends at once, without waiting.
	/// </summary>
	public virtual IEnumerator  Start (){
		
		if (GameObject.Find("Speedway collider ground") != null)
		  { 
			// This uses the same 4.6-second delay as StopPlayerRotationOnStart.
			yield return new WaitForSeconds (4.6f);
			transform.Translate(0,0,150);  	
		 	}
	
	else if(GameObject.Find("Oval Colider Ground") != null)  
		{
		yield return new WaitForSeconds (4.6f);
		transform.Translate(0,0,110);
		}

	else if(GameObject.Find("AlpineForwards") != null)
		{
		yield return new WaitForSeconds (4.6f);
			// The car moves only if dukes exists; otherwise it stays where it is after the wait.
			if(GameObject.Find("dukes") != null)
			{
			transform.Translate(0,0,-95);
			}
		}
		

	else if(GameObject.Find("AztecForwards") != null)
		{
		yield return new WaitForSeconds (4.6f);
			if(GameObject.Find("dukes") != null)
			{
			transform.Translate(0,0,0);
			}		
		}

	else if(GameObject.Find("AztecReverse") != null)
		{
		yield return new WaitForSeconds (4.6f);
		 if(GameObject.Find("dukes") != null)
		 {
		 transform.Translate(0,0,-150);
		 }

	}
		
	else if(GameObject.Find("Metro") != null)
		
		{
			print("metro");
		yield return new WaitForSeconds (4.6f);
			// dukes comes first here: STIN is checked only when dukes is absent, giving -65 or +15
			// on Metro.
			if(GameObject.Find("dukes") != null)
			{
			    transform.Translate(0,0,-65, Space.Self);
			}
		
		else if(GameObject.Find("STIN") != null)
		{ 
			print("STING STING STING STING STING STING STING STING STING STING STING STING STING STING");
			transform.Translate(0,0,15, Space.Self);
		}		 
	}
		
	else if(GameObject.Find("MetroR") != null)
		
		{
			print("metro reverse");
		yield return new WaitForSeconds (4.6f);
			if(GameObject.Find("dukes") != null)
			{
			    transform.Translate(0,0,-65, Space.Self);
			}
		
		else if(GameObject.Find("STIN") != null)
		{ 
			print("STING STING STING STING STING STING STING STING STING STING STING STING STING STING");
			transform.Translate(0,0,40, Space.Self);
		}		
	}
	
		
}

    
	public virtual void Main() {}
}
