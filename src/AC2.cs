/*
 * Starts AdColony when the scene starts, then listens to the sibling BSGUIButton only while
 * enabled. When the button reports the event type chosen in action, it shows a video ad, activates
 * ssttart with all its children and moves this object 1000 units along its own x axis.
 */
using UnityEngine;

[RequireComponent(typeof(BSGUIButton))]
[AddComponentMenu("Melrera/BSGUI/Actions/Button/Activate")]
public class AC2 : MonoBehaviour
{
	public GameObject start;
	public GameObject ssttart;
	
	
	public ClickedEvent action;

	public BSGUIButton button;
	public GameObject[] objects;
	public bool activate = true;
	public bool recursive = false;
	
	
	public void Start ()
	{
		AdColony.Configure ("1.0","YOUR_ADCOLONY_APP_ID",new string[]{"YOUR_ADCOLONY_ZONE_ID_1", "YOUR_ADCOLONY_ZONE_ID_2"} );
	}

	
	public void Reset ()
	{		
		// Runs when the component is reset in the editor and fills button from the same
		// GameObject, which RequireComponent ensures exists.
		button = GetComponent ( typeof( BSGUIButton ) ) as BSGUIButton;
	}
	
	
	public void OnEnable ()
	{
		// Paired with the removal in OnDisable, so a disabled component receives no button events
		// and is never subscribed twice.
		button.changed += HandleButtonchanged;
	}

	
	public void OnDisable ()
	{
		button.changed -= HandleButtonchanged;
	}

	
	
	void HandleButtonchanged ( BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type )
	{
	
		if ( type == action ) {
			DoActivation ();
		}
	}
	
	void DoActivation ()
	{
			AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID_2");
			ssttart.SetActiveRecursively(true);
			transform.Translate(1000.0f,0f,0f);
	}
	
}
