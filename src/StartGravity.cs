/*
 * One second after start, sets world gravity to -20 on y, the same value GRAVITY2 restores.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class StartGravity : MonoBehaviour {
	
    public virtual IEnumerator  Start (){

	 yield return   new  WaitForSeconds(1);
	Physics.gravity = new Vector3(0, -20, 0);
	}

	public virtual void Main() {}
}
