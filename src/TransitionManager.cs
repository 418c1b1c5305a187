using UnityEngine;

/// <summary>
/// Shows one of the menus at a time.
/// </summary>
[AddComponentMenu("Racer/BSGUI/Transition Manager")]
public class TransitionManager : MonoBehaviour
{
	public GameObject[] menus;
	public GameObject current;
	
	/// <summary>
	/// Shows the menu of that name and hides the one shown; an unknown name changes nothing.
	/// </summary>
	public void SwitchMenu(string name)
	{
		foreach(GameObject menu in menus)
		{
			if(menu.name == name)
			{
				if(current != null)
					current.SetActiveRecursively(false);
				menu.SetActiveRecursively(true);
				current = menu;
			}
		}
	}
}
