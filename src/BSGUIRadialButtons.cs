/*
 * Keeps one of its buttons selected. While enabled it listens to each button's changed event, and
 * releasing a button other than the selected one makes that button selected and raises
 * selectionChanged with its index.
 */
using UnityEngine;

/// <summary>
/// A set of buttons of which one is selected; releasing a button selects it.
/// </summary>
[AddComponentMenu("Racer/BSGUI/Radial Buttons")]
public class BSGUIRadialButtons : MonoBehaviour
{
	public delegate void SelectionChangedHandler(BSGUIRadialButtons sender, int newValue);
	
	public event SelectionChangedHandler selectionChanged;
	
	public BSGUIButton[] buttons;
	public int selected = 0;
	
	public void OnEnable()
	{
		foreach(BSGUIButton b in buttons)
			b.changed += HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		foreach(BSGUIButton b in buttons)
			b.changed -= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		int index = System.Array.IndexOf(buttons, sender);
		// Clicks, holds and hovers never change the selection, and releasing the button already
		// selected raises nothing.
		if(type == ClickedEvent.released && index != selected)
		{
			selected = index;
			if(selectionChanged != null)
				selectionChanged(this, selected);
		}
	}
}
