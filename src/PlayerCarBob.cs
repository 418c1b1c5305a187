/*
 * Keeps the player car's animation stopped for 10 seconds, then plays PlayerCarBob.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class PlayerCarBob : MonoBehaviour {
	
	
    public virtual IEnumerator  Start (){
    
     animation.Stop();
	 yield return  new WaitForSeconds(10);
     animation.Play("PlayerCarBob");

}
	public virtual void Main() {}
}
