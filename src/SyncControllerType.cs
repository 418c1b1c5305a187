using UnityEngine;

/// <summary>
/// Enables the control scheme that the radial selects, one per radial button, and disables the others.
/// </summary>
[AddComponentMenu("Racer/Controls/Sync Controller Type")]
public class SyncControllerType : MonoBehaviour
{
	public BSGUIRadialButtons radial;
	public MonoBehaviour[] controllers;
	
	public void Sync()
	{
		for(int i = 0; i < controllers.Length; i++)
			controllers[i].enabled = (i == radial.selected);
	}
}
