/*
 * Sets this GameObject's camera far clip plane from a lookup by device generation, and starts the
 * scenery camera's near plane where that far plane ends. It keeps the screen awake while enabled.
 * A matching entry with a positive distance wins; otherwise the Unknown entry's distance is used,
 * or 850 when there is no such entry.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("Racer/Camera/Platform Specific Draw Distance")]
public class PlatformSpecificDrawDistance : MonoBehaviour 
{
	[System.Serializable]
	public class Pair
	{
		public iPhoneGeneration generation;
		public float drawDistance = 1000f;
	}
	
	public List<Pair> lookup;
	
	public Camera scenaryCamera;
 	public TextMesh deviceInform;
 		
	public void Reset()
	{
		lookup = new List<Pair>();
		
		// Reset seeds eleven entries, for generations 0 through 10, all at 500.
		for(int i = 0; i <= 10; ++i)
		{
			Pair p = new Pair();
			p.generation = (iPhoneGeneration)i;
			p.drawDistance = 500;
			lookup.Add(p);
		}
	}
	
	public void OnEnable() 
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
	
	public void OnDisable() 
    {
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
    }
	
	public void Start()
	{
		gameObject.AddComponent("FlareLayer");
		
		// The negative start value marks "no match"; a matching entry whose distance is zero or
		// less also falls through to the unknown branch.
		float drawDistance = -500f;
		float unknownDrawDistance = 850;
		foreach(var p in lookup)
		{
			if(p.generation == iPhoneGeneration.Unknown)
				unknownDrawDistance = p.drawDistance;
			
			if(p.generation == iPhoneSettings.generation)
			{
				drawDistance = p.drawDistance;
			}
			
		}
		
		Debug.Log("my generation : " + iPhoneSettings.generation);
		
		if(drawDistance > 0f)
		{
			if(deviceInform != null)
			{	
				deviceInform.text = "Generation: " + iPhoneSettings.generation + " \n Draw distance: " + drawDistance;
			}
			Debug.Log("Generation: " + iPhoneSettings.generation + "\nDraw distance: " + drawDistance);
			camera.farClipPlane = drawDistance;
			// Setting the near plane equal to the far plane makes the two cameras cover adjoining
			// depth ranges.
			scenaryCamera.nearClipPlane = camera.farClipPlane;
		}
		else
		{
			if(deviceInform != null)
			{
				deviceInform.text = "unknown generation , draw distance defaulting to higher end : " + unknownDrawDistance;
			}
			Debug.Log("unknown generation , draw distance defaulting to higher end : " + unknownDrawDistance );
			camera.farClipPlane = unknownDrawDistance;
			scenaryCamera.nearClipPlane = camera.farClipPlane;
		}			
	}
}
