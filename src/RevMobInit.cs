/*
 * Starts RevMob in Awake with a platform-to-app-id table, then draws a styled on-screen button
 * whose click opens the RevMob ad link.
 */
using System.Collections.Generic;
using UnityEngine;

public class RevMobInit : MonoBehaviour
{

	public GUIStyle mystyle;
	private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string>()
    {
        { "Android", "YOUR_REVMOB_APP_ID" },
    };

    private RevMob revmob;

    private void Awake()
    {
        revmob = RevMob.Start(REVMOB_APP_IDS, "MoreGames");
    }

    private void OnGUI()
    {
        if (GUI.Button(
			new Rect(5, 70, 105, 105), ".",mystyle))
        {
            revmob.OpenAdLink();            
        }
    }
}
