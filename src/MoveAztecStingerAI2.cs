/*
 * At start, moves this object back 200 units on local z if career1 and any STING-tagged object
 * exist.
 */
using UnityEngine;
[System.Serializable]
public class MoveAztecStingerAI2 : MonoBehaviour {
	
	public virtual void Start (){
		if(GameObject.Find("career1") && GameObject.FindGameObjectsWithTag("STING").Length > 0)
		
		transform.Translate(0,0,-200);	
		
		
		
	}
	
	public virtual void Main() {}
}
