using UnityEngine;
using System.Collections;
[System.Serializable]
public class PlayerCarBob : MonoBehaviour {
	
	
    public override IEnumerator  Start (){
    
     // Stops the auto-played clip, so bobbing begins only after 10 seconds.
     animation.Stop();
	 yield return  new WaitForSeconds(10);
     animation.Play("PlayerCarBob");

}
	public override void Main() {}
}
