/*
 * Keeps the car's animation stopped for 15 seconds after start, then plays CarBob.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class AICarBobAnim : MonoBehaviour {
	
	
    public virtual IEnumerator  Start (){
    
     animation.Stop();
	 yield return  new WaitForSeconds(15);
     animation.Play("CarBob");

}
	public virtual void Main() {}
}
