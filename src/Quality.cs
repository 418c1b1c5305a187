/*
 * Picks a quality level at start: Fastest on iPhone 3GS or third-generation iPod touch, Fantastic
 * in the macOS editor, and Fast everywhere else.
 */
using UnityEngine;
[System.Serializable]
public class Quality : MonoBehaviour {
	
	public virtual void Start (){
	if(iPhoneSettings.generation == iPhoneGeneration.iPhone3GS)
			QualitySettings.currentLevel = QualityLevel.Fastest;
			
			
			else if(iPhoneSettings.generation == iPhoneGeneration.iPodTouch3Gen)
			
			
			QualitySettings.currentLevel = QualityLevel.Fastest;

else 

if(Application.platform == RuntimePlatform.OSXEditor){
		      QualitySettings.currentLevel = QualityLevel.Fantastic;
		     }
		     
		    else  { QualitySettings.currentLevel = QualityLevel.Fast;
}
	}
	
	public virtual void Main() {}
}
