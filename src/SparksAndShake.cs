using UnityEngine;
using System.Collections;
[System.Serializable]
public class SparksAndShake : MonoBehaviour {
	
	public  GameObject HudShake;
	public  GameObject spark;

	
public virtual IEnumerator  Start(){

  yield return new WaitForSeconds(1);
          // Replaces any Inspector value with the hud-tagged object one second after start.
          HudShake = GameObject.FindWithTag("hud");

}
	
	
	   public virtual void OnCollisionEnter( Collision other ){
	   
	  
           // if your not touching your self
           // dont want our own contact joints creatng a spark
           if (other.transform != transform )
           {
           // we are touching something
           if (other.contacts.Length != 0 && other.transform.tag != "floor")
           {
             // Floor contacts are skipped. Each contact point spawns one spark and restarts the
             // shake clip, so three points give three sparks.
             for( var j = 0; j < other.contacts.Length; j++){
 
             Instantiate(spark, other.contacts[j].point , Quaternion.identity);
             
            	HudShake.animation.Play("shake");
						 
           }
           }
       }
}
	
		public virtual void Main() {}
}
