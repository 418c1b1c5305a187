/*
 * In career1, shifts this object -85 on local x during Awake, or a net -65 when
 * MovePositionHudBack also exists.
 */
using UnityEngine;
[System.Serializable]
public class MovePauseResetIf15AI : MonoBehaviour {
	
	
    public virtual void Awake (){
		if(GameObject.Find("career1") )
		{
		transform.Translate(-85,0,0);	
		
		if(GameObject.Find("MovePositionHudBack") )
		transform.Translate(20,0,0);			
		}
		
	}
	
		public virtual void Main() {}
}
