/*
 * Small button-action components that each turn a BSGUIButton release into one game action, such
 * as loading a scene, changing career or single-player tracker state, moving transforms, toggling
 * objects or starting matchmaking. The button components share one pattern. Reset fills the
 * reference from the same GameObject in the editor, OnEnable subscribes to the button's changed
 * event, OnDisable unsubscribes, and the handler ignores every event type except released.
 * LoadSceneOnAction does the same with a Clickable. The radial and slider syncers ignore the event
 * values and defer their sync call by two frames through a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// On release, ends a career screen: after the last season it goes back to the menu, otherwise to
/// the career lobby.
/// </summary>
[AddComponentMenu("Racer/BSGUI/Actions/Button/Leave game Over")]
[RequireComponent(typeof(BSGUIButton))]
public class LeaveGameOverOnButtonAction : MonoBehaviour
{
	public BSGUIButton button;
	
	/// <summary>
	/// Unity calls Reset in the editor when the component is added or reset, so the button
	/// reference is filled from this GameObject without manual wiring.
	/// </summary>
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable keeps exactly one handler attached while
	/// enabled; without the removal a disabled component would still react to clicks.
	/// </summary>
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		// Pressed and other ClickedEvent values are ignored, so the action fires once per click,
		// when the touch is let go.
		if(type == ClickedEvent.released)
		{
			CareerManager.Profile active = CareerManager.Instance[CareerManager.Instance.ActiveProfile];
			// lastSeason equal to the last seasons index means the final season is done. For
			// example, with 3 seasons, lastSeason 2 resets it to -1 and loads Menu, while
			// lastSeason 1 loads career_lobby.
			if(active.lastSeason == CareerManager.Instance.seasons.Length - 1)
			{
				active.lastSeason = -1;
				LoadingScreen.Instance.LoadScene("Menu", string.Empty, true);
				
			}
			else
			{
				LoadingScreen.Instance.LoadScene("career_lobby", string.Empty, true);
			}
		}
	}
}
[AddComponentMenu("Racer/BSGUI/Actions/Button/Leave Trophy Screen")]
public class LeaveTrophyScreenOnButton : MonoBehaviour
{
	public BSGUIButton button;
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
			CareerManager.Profile active = CareerManager.Instance[CareerManager.Instance.ActiveProfile];
			// Hands the active profile to CareerManager, which does the hiding.
			CareerManager.Instance.HideTrophyScreen(active);
		}
	}
}
[AddComponentMenu("Racer/BSGUI/Actions/Button/Load Scene")]
public class LoadSceneOnButtonAction : MonoBehaviour
{
	public BSGUIButton button;
	/// <summary>
	/// scene, screen and autoHide are passed unchanged as LoadScene's three arguments.
	/// </summary>
	public string scene = string.Empty;
	public string screen = string.Empty;
	public bool autoHide = true;
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
		   LoadingScreen.Instance.LoadScene(scene, screen, autoHide);
		}
	}
}
[AddComponentMenu("Racer/BSGUI/Actions/Button/Lock Local")]
[RequireComponent(typeof(BSGUIButton))]
public class LockLocalOnButton : MonoBehaviour
{
	public BSGUIButton button;
	public Lobby lobby;
	public GameObject[] toActivate;
	public GameObject[] toDeactivate;

	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
			// A CarID of -1 means no car is chosen yet, so car 0 is assigned before the lobby
			// locks the local player.
			if(LocalPlayer.Instance.CarID == -1)
			{
				LocalPlayer.Instance.AssignCar(0);
			}
			
		    lobby.LockLocal();
			
			// Activation runs before deactivation, so an object listed in both arrays ends
			// inactive; SetActiveRecursively also applies to all children.
			foreach (GameObject t in toActivate) 
				t.SetActiveRecursively(true);
			
			foreach (GameObject t in toDeactivate) 
				t.SetActiveRecursively(false);
		}
	}
}
[AddComponentMenu("Racer/BSGUI/Actions/Button/Matchmaking")]
[RequireComponent(typeof(BSGUIButton))]
public class MatchmakingOnButton : MonoBehaviour
{
	public BSGUIButton button;
	public int players = 4;
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
			Debug.Log(MatchTracker.Instance);
			Debug.Log(MatchTracker.Instance.Data);
			// Searches using the tracker's own Data with the inspector-set player count, default
			// 4.
			MatchTracker.Instance.FindMatch(MatchTracker.Instance.Data, players);
		}
	}
}
[RequireComponent(typeof(BSGUIButton))]
[AddComponentMenu("Racer/BSGUI/Actions/Button/Move Camera")]
public class MoveCameraOnButtonAction : MonoBehaviour
{
	public BSGUIButton button;
	public GameObject target;
	public Transform newTransform;
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
			// Copies the world position and rotation in one step, with no interpolation.
			target.transform.position = newTransform.position;
			target.transform.rotation = newTransform.rotation;
		}
	}
}
[AddComponentMenu("Racer/BSGUI/Actions/Button/New Profile")]
[RequireComponent(typeof(BSGUIButton))]
public class NewProfileOnButtonAction : MonoBehaviour
{
	public BSGUIButton button;
	public CustomFont text;
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
			// The name typed into the text field creates the profile, and the value New returns
			// becomes the active profile.
			CareerManager.Instance.ActiveProfile = CareerManager.Instance.New(text.Text);
		}
	}
}
[RequireComponent(typeof(BSGUIButton))]
[AddComponentMenu("Racer/BSGUI/Actions/Button/Next Page")]
public class NextPageOnButtonAction : MonoBehaviour
{
	[System.Serializable]
	public class Hideable
	{
		public GameObject target;
		public int hideOnPage;
	}
	
	public BSGUIButton button;
	public Transform target;
	public Hideable[] hideables;
	/// <summary>
	/// +1 moves to the next page, -1 to the previous one.
	/// </summary>
	public int direction = 1;
	
	/// <summary>
	/// Width of one page along world x; the target moves by this much per press.
	/// </summary>
	public float offset = 960f;
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
			// The page index comes from the position before the move, truncated toward zero. For
			// example, x = 960 with offset 960 is page 1; with direction 1 newPage is 2 and the
			// target moves to x = 1920.
			int newPage = (int)(target.position.x / offset);
			newPage += direction;
			target.position += Vector3.right * offset * direction;
			
			// Each hideable is active unless its hideOnPage equals the page just reached.
			foreach (Hideable d in hideables)
				d.target.SetActiveRecursively(!(d.hideOnPage == newPage));
		}
	}
}
[RequireComponent(typeof(BSGUIButton))][AddComponentMenu("Racer/BSGUI/Actions/Button/Quick Play")]
public class QuickPlayOnButtonAction : MonoBehaviour 
{
	[System.Serializable]
	public class Pair
	{
		public int maxAI = 18;
	}
	
	public BSGUIButton button;
	public int[] trackIds;
	public string[] trackNames;
	public int[] lapsForTracks;
	
	public List<Pair> aiTotalLookup;
	
    [ContextMenu("Fill AI Lookup")]
    public void FillAILookup()
    {
    }
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
			Debug.Log("Beginning load function");
			DoLoad();
		}
	}
	
	void DoLoad()
	{
		SinglePlayerTracker.Instance.TotalAI = 18;
		
		// Random.Range with ints excludes the upper bound, so any entry of trackIds can be picked.
		// The picked value is a track id, and it indexes lapsForTracks and trackNames directly.
		// For example, trackIds {2, 5} picking 5 reads lapsForTracks[5] and trackNames[5].
		SinglePlayerTracker.Instance.Track = trackIds[UnityEngine.Random.Range(0, trackIds.Length)];
		SinglePlayerTracker.Instance.playerCarId = 0;
		SinglePlayerTracker.Instance.Laps = lapsForTracks[SinglePlayerTracker.Instance.Track];
		
		// The last argument is false, so the loading screen is not auto-hidden for the race.
		LoadingScreen.Instance.LoadScene("singleplayer_race", trackNames[SinglePlayerTracker.Instance.Track], false);
	}
}
[AddComponentMenu("Racer/BSGUI/Actions/Button/Restart Career Race")]
[RequireComponent(typeof(BSGUIButton))]
public class RestartCareerraceOnButton : MonoBehaviour
{
	public BSGUIButton button;
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
			LoadingScreen.Instance.HideNow();
			// Replace removes every "-r" in the current track name to get the screen name, so
			// "oval-r" becomes "oval".
			LoadingScreen.Instance.LoadScene("career_race", CareerWorldBuilder.Instance.TrackName.Replace("-r", string.Empty), false);
		}
	}
}
[AddComponentMenu("Racer/BSGUI/Actions/Button/Restart Race")]
[RequireComponent(typeof(BSGUIButton))]
public class RestartRaceOnButtonAction : MonoBehaviour
{
	public BSGUIButton button;
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
			LoadingScreen.Instance.HideNow();
			// Same reload as the career restart, but it reads the single-player world builder's
			// track and loads the single-player scene.
			LoadingScreen.Instance.LoadScene("singleplayer_race", SingleWorldBuilder.Instance.TrackName.Replace("-r", string.Empty), false);
		}
	}
}
[RequireComponent(typeof(BSGUIButton))]
[AddComponentMenu("Racer/BSGUI/Actions/Button/Lock Clock")]
public class SetClockLockedOnButton : MonoBehaviour
{
	public BSGUIButton button;
	public bool newLock;
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
			// Writes the inspector value, so one component type serves both as a lock button and
			// as an unlock button.
			SynchronisedClock.Instance.LockTime = newLock;
		}
	}
}
[RequireComponent(typeof(BSGUIButton))]
[AddComponentMenu("Racer/BSGUI/Actions/Button/Start Career Race")]
public class StartCareerRaceOnButton : MonoBehaviour
{
	public BSGUIButton button;
    public string[] trackNames;
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
            CareerManager.Profile active = CareerManager.Instance[CareerManager.Instance.ActiveProfile];
            CareerManager.SeasonData season = CareerManager.Instance.Season(active);
            // The profile's race number indexes the season's track list, and the resulting id
            // indexes trackNames. For example, race 2 with tracks {4, 1, 7} loads trackNames[7].
            int trackId = season.tracks[active.race];
            LoadingScreen.Instance.LoadScene("career_race", trackNames[trackId], false);
		}
	}
}
[RequireComponent(typeof(BSGUIButton))]
[AddComponentMenu("Racer/BSGUI/Actions/Button/Start Race")]
public class StartRaceOnButtonAction : MonoBehaviour
{
	[System.Serializable]
	public class Pair
	{
		public int maxAI = 7;
	}
	
	public BSGUIButton button;
	public string[] trackNames;
    
	public List<Pair> aiTotalLookup;
	
    [ContextMenu("Fill AI Lookup")]
    public void FillAILookup()
    {
    }
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
            DoLoad();
		}
	}
	
	void DoLoad()
	{
		// Loads whichever track SinglePlayerTracker already holds and sets no other tracker
		// fields.
		LoadingScreen.Instance.LoadScene("singleplayer_race", trackNames[SinglePlayerTracker.Instance.Track], false);
	}

	void HandleEtceteraManageralertButtonClicked (string text)
	{
		// Only the exact text "Yes" starts the load; any other answer does nothing.
		if(text == "Yes")
		{
			DoLoad();
		}
	}
}
[RequireComponent(typeof(BSGUIButton))]
[AddComponentMenu("Racer/BSGUI/Actions/Button/Transition")]
public class TransitionOnButtonAction : MonoBehaviour
{
	public BSGUIButton button;
	public TransitionManager transition;
	public string destination = string.Empty;
	
	public void Reset()
	{
		button = GetComponent<BSGUIButton>();
		// Defaults to any TransitionManager found in the scene, and the destination defaults to
		// this GameObject's name.
		transition = FindObjectOfType(typeof(TransitionManager)) as TransitionManager;
		destination = name;
	}
	
	public void OnEnable()
	{
		button.changed+= HandleButtonchanged;
	}
	
	public void OnDisable()
	{
		button.changed-= HandleButtonchanged;
	}
	
	void HandleButtonchanged (BSGUIButton sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
			transition.SwitchMenu(destination);
		}
	}
}
[AddComponentMenu("Racer/BSGUI/Actions/Load Scene On Action")]
public class LoadSceneOnAction : MonoBehaviour 
{
	/// <summary>
	/// Same load as LoadSceneOnButtonAction, driven by a Clickable's clickChanged event instead of
	/// a BSGUIButton.
	/// </summary>
	public Clickable clickable;
	public string scene = string.Empty;
	public string screen = string.Empty;
	public bool autoHide = true;
	
	public void Reset()
	{
		clickable = GetComponent<Clickable>();
	}

	public void OnEnable()
	{
		clickable.clickChanged += HandleClickableclickChanged;
	}

	public void OnDisable()
	{
		clickable.clickChanged -= HandleClickableclickChanged;
	}

	void HandleClickableclickChanged (Clickable sender, TouchTracker.TouchData touch, Vector3 hitPoint, ClickedEvent type)
	{
		if(type == ClickedEvent.released)
		{
			LoadingScreen.Instance.LoadScene(scene, screen, autoHide);
		}
	}
}
[AddComponentMenu("Racer/BSGUI/Actions/Radial/Sync Controller")]
public class SyncControllerFromRadial : MonoBehaviour 
{
	public BSGUIRadialButtons radial;
	public SyncControllerType sync;
	
	public void Reset()
	{
		radial = GetComponent<BSGUIRadialButtons>();
		sync = FindObjectOfType(typeof(SyncControllerType)) as SyncControllerType;
	}

	public void OnEnable()
	{
		radial.selectionChanged += HandleRadialselectionChanged;
	}

	public void OnDisable()
	{
		radial.selectionChanged -= HandleRadialselectionChanged;
	}
	
	void HandleRadialselectionChanged (BSGUIRadialButtons sender, int newValue)
	{
		// The new selection value is not used. Each change starts its own coroutine, so several
		// quick changes give several syncs.
		StartCoroutine(DelayedSync());
	}
	
	IEnumerator DelayedSync()
	{
		// Two yielded nulls delay the sync by two frames, so it runs after the event has finished
		// rather than inside it.
		yield return null;
		yield return null;
		sync.Sync();
	}
}
[AddComponentMenu("Racer/BSGUI/Actions/Slider/Sync Sensitivity")]
public class SyncSensitivityFromSlider : MonoBehaviour 
{
	public BSGUIStraightSlider slider;
	public AccelerometerControls accelerometer;
	
	public void Reset()
	{
		slider = GetComponent<BSGUIStraightSlider>();
		accelerometer = FindObjectOfType(typeof(AccelerometerControls)) as AccelerometerControls;
	}

	public void OnEnable()
	{
		slider.changed += HandleSliderchanged;
	}

	public void OnDisable()
	{
		slider.changed -= HandleSliderchanged;
	}
	
	void HandleSliderchanged (BSGUIStraightSlider sender, float oldPercentageAlong, float percentageAlong)
	{
		// The slider percentages are not used; only the fact that the slider moved triggers a sync
		// two frames later.
		StartCoroutine(DelayedSync());
	}
	
	IEnumerator DelayedSync()
	{
		yield return null;
		yield return null;
		accelerometer.SyncSensitivity();
	}
}
