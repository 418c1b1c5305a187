/*
 * Freezes this rigidbody's rotation from 4.6 to 7.3 seconds after start, then lets it rotate
 * again.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class StopPlayerRotationOnStart : MonoBehaviour {
	
	
    public virtual IEnumerator  Start (){

	 yield return  new  WaitForSeconds(4.6f);
			rigidbody.freezeRotation = true;
			yield return new WaitForSeconds(2.7f);
			rigidbody.freezeRotation = false;
	
	}
		public virtual void Main() {}
}
