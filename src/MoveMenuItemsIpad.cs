/*
 * On any iPad generation, shifts this menu item -6.722 on local x at start; on other devices it
 * stays in place.
 */
using UnityEngine;
[System.Serializable]
public class MoveMenuItemsIpad : MonoBehaviour {
	
	public virtual void Start (){
	// The generation can match only one test, so the shift happens at most once.
	if(iPhoneSettings.generation == iPhoneGeneration.iPad1Gen)
			transform.Translate(-6.722f, 0 ,0);
			if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen)
			transform.Translate(-6.722f, 0 ,0);
			if(iPhoneSettings.generation == iPhoneGeneration.iPad3Gen)
			transform.Translate(-6.722f, 0 ,0);
			if(iPhoneSettings.generation == iPhoneGeneration.iPadUnknown)
			transform.Translate(-6.722f, 0 ,0);
	}
	
	public virtual void Main() {}
}
