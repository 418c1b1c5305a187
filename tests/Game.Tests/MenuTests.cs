/*
 * Drives menu button handlers the way a player would. Each test builds the handler on a button
 * object, plus the singletons it talks to, such as CareerManager, LoadingScreen, MatchTracker or
 * SinglePlayerTracker. It then sends OnMouseUp and checks the loaded scene, the loading screen,
 * profile data or what went through GameCenterBinding. The handlers are never given these shared
 * objects, so each test creates them before the release. Only a release acts, as the final test
 * shows with OnMouseDown.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	static T With<T>() where T : Component
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	/// <summary>A button object with the handler; the button comes first for handlers that do not require it.</summary>
	static T Button<T>(string name = "button") where T : Component
	{
		GameObject go = new GameObject(name);
		go.AddComponent<BSGUIButton>();
		return go.AddComponent<T>();
	}

	static void Release(Component c) { Pointer(c, "OnMouseUp"); }

	static LoadingScreen Loading()
	{
		// The view starts inactive, so an assert that it is active shows the handler switched it
		// on.
		LoadingScreen l = With<LoadingScreen>();
		l.view = Inactive("view");
		return l;
	}

	static CareerManager Career(int lastSeason)
	{
		CareerManager c = With<CareerManager>();
		// Season 0 plays tracks 0 and 1, and season 1 plays tracks 0 and 2. New creates profile 0
		// named Ana, whose lastSeason is then set.
		c.seasons = new[] { new CareerManager.SeasonData { tracks = new[] { 0, 1 } }, new CareerManager.SeasonData { tracks = new[] { 0, 2 } } };
		c.New("Ana");
		c[0].lastSeason = lastSeason;
		return c;
	}

	[Theory]
	[InlineData(0, "career_lobby", 0)]
	[InlineData(1, "Menu", -1)]
	public void LeaveGameOverGoesToLobbyOrMenuAfterLastSeason(int lastSeason, string scene, int after)
	{
		// With lastSeason 0 another season remains, so leaving goes to career_lobby and lastSeason
		// stays 0. With 1, the last of the two, it goes to Menu and lastSeason is reset to -1. The
		// view ends inactive either way.
		CareerManager c = Career(lastSeason);
		LoadingScreen l = Loading();
		Release(Button<LeaveGameOverOnButtonAction>());
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(after, c[0].lastSeason);
		Assert.False(l.view.active);
	}

	[Fact]
	public void LeaveTrophyScreenHidesIt()
	{
		CareerManager c = Career(0);
		c.trophyScreen = new GameObject("trophies");
		Release(Button<LeaveTrophyScreenOnButton>());
		Assert.False(c.trophyScreen.active);
	}

	[Theory]
	[InlineData(typeof(LoadSceneOnButtonAction), typeof(BSGUIButton), true)]
	[InlineData(typeof(LoadSceneOnAction), typeof(Clickable), false)]
	public void LoadSceneLoadsItsSceneAndScreen(Type script, Type clickable, bool autoHide)
	{
		LoadingScreen l = Loading();
		GameObject go = new GameObject("load");
		go.AddComponent(clickable);
		Component c = go.AddComponent(script);
		// The fields are set by reflection because the handler type is only known at run time.
		// Both types must expose public fields named scene, screen and autoHide.
		script.GetField("scene").SetValue(c, "garage");
		script.GetField("screen").SetValue(c, "alpine");
		script.GetField("autoHide").SetValue(c, autoHide);
		Release(c);
		Assert.Equal("garage", Application.loadedLevelName);
		Assert.Equal("alpine", l.screen);
		// With autoHide true the view ends hidden after the load; with false it is left showing.
		Assert.Equal(!autoHide, l.view.active);
	}

	[Theory]
	[InlineData(-1, 0)]
	[InlineData(2, 2)]
	public void LockLocalSendsCarThenLocks(int chosen, int car)
	{
		GameCenterBinding.player = "p1";
		With<MatchTracker>();
		LocalPlayer player = With<LocalPlayer>();
		// With no car assigned the handler sends car 0, so the message reads p1-0; with car 2
		// assigned it reads p1-2.
		if (chosen >= 0)
			player.AssignCar(chosen);
		LockLocalOnButton b = Button<LockLocalOnButton>();
		b.lobby = With<Lobby>();
		b.toActivate = new[] { Inactive("cars") };
		b.toDeactivate = new[] { new GameObject("menu") };
		Release(b);
		Assert.Equal(new[] { "MatchTracker.ChooseCar(p1-" + car + ")" }, GameCenterBinding.sentToAll);
		Assert.Equal(car, player.CarID);
		Assert.True(b.lobby.localLocked);
		Assert.True(b.toActivate[0].active);
		Assert.False(b.toDeactivate[0].active);
	}

	[Fact]
	public void MatchmakingAsksForItsPlayers()
	{
		With<MatchTracker>();
		MatchmakingOnButton b = Button<MatchmakingOnButton>();
		b.players = 6;
		Release(b);
		Assert.Equal(new[] { 6 }, GameCenterBinding.matchRequests);
	}

	[Fact]
	public void MoveCameraTakesNewPlace()
	{
		MoveCameraOnButtonAction b = Button<MoveCameraOnButtonAction>();
		b.target = new GameObject("camera");
		b.newTransform = new GameObject("place").transform;
		b.newTransform.position = new Vector3(1, 2, 3);
		b.newTransform.rotation = Quaternion.Euler(0, 90, 0);
		Release(b);
		Near(new Vector3(1, 2, 3), b.target.transform.position);
		Near(Vector3.right, b.target.transform.forward);
	}

	[Fact]
	public void NewProfileBecomesActive()
	{
		CareerManager c = Career(-1);
		NewProfileOnButtonAction b = Button<NewProfileOnButtonAction>();
		b.text = With<CustomFont>();
		b.text.Text = "Bo";
		Release(b);
		Assert.Equal(1, c.ActiveProfile);
		Assert.Equal("Bo", c[1].name);
	}

	[Fact]
	public void NextPageMovesAndHidesOnlyOnTheirPage()
	{
		NextPageOnButtonAction b = Button<NextPageOnButtonAction>();
		b.target = new GameObject("pages").transform;
		// Moving from 960 to 1920 is one page of 960 to the right. So the hideable tied to page 2
		// is hidden, and the one tied to page 1, created inactive, ends up active.
		b.target.position = new Vector3(960, 0, 0);
		GameObject onPage = new GameObject("on"), offPage = Inactive("off");
		b.hideables = new[]
		{
			new NextPageOnButtonAction.Hideable { target = onPage, hideOnPage = 2 },
			new NextPageOnButtonAction.Hideable { target = offPage, hideOnPage = 1 }
		};
		Release(b);
		Near(new Vector3(1920, 0, 0), b.target.position);
		Assert.False(onPage.active);
		Assert.True(offPage.active);
	}

	[Fact]
	public void QuickPlayLoadsRandomTrackWithEighteenAI()
	{
		SinglePlayerTracker t = With<SinglePlayerTracker>();
		// playerCarId 4 is reset to 0. The only trackId, 1, picks both the name metro and 5 laps
		// from the parallel arrays.
		t.playerCarId = 4;
		LoadingScreen l = Loading();
		QuickPlayOnButtonAction b = Button<QuickPlayOnButtonAction>();
		b.trackIds = new[] { 1 };
		b.trackNames = new[] { "alpine", "metro" };
		b.lapsForTracks = new[] { 3, 5 };
		Release(b);
		Assert.Equal(18, t.TotalAI);
		Assert.Equal(1, t.Track);
		Assert.Equal(0, t.playerCarId);
		Assert.Equal(5, t.Laps);
		Assert.Equal("singleplayer_race", Application.loadedLevelName);
		Assert.Equal("metro", l.screen);
		Assert.True(l.view.active);
	}

	[Fact]
	public void StartRaceLoadsTrackersTrack()
	{
		With<SinglePlayerTracker>().Track = 1;
		LoadingScreen l = Loading();
		StartRaceOnButtonAction b = Button<StartRaceOnButtonAction>();
		b.trackNames = new[] { "alpine", "metro" };
		Release(b);
		Assert.Equal("singleplayer_race", Application.loadedLevelName);
		Assert.Equal("metro", l.screen);
	}

	[Fact]
	public void StartCareerRaceLoadsSeasonTrackAtRace()
	{
		// With lastSeason 0, race index 1 is read from the second season's tracks {0, 2}, so the
		// track is 2 and the screen neon.
		Career(0)[0].race = 1;
		LoadingScreen l = Loading();
		StartCareerRaceOnButton b = Button<StartCareerRaceOnButton>();
		b.trackNames = new[] { "alpine", "metro", "neon" };
		Release(b);
		Assert.Equal("career_race", Application.loadedLevelName);
		Assert.Equal("neon", l.screen);
		// The view stays up after the load until a world builder has run a frame.
		new GameObject("world").AddComponent<CareerWorldBuilder>();
		Assert.True(l.view.active);
		Engine.Frame(0.1f);
		Assert.False(l.view.active);
	}

	[Theory]
	[InlineData(typeof(CareerWorldBuilder), typeof(RestartCareerraceOnButton), "career_race")]
	[InlineData(typeof(SingleWorldBuilder), typeof(RestartRaceOnButtonAction), "singleplayer_race")]
	public void RestartReloadsTrackWithoutReverse(Type builder, Type script, string scene)
	{
		LoadingScreen l = Loading();
		// The -r suffix is dropped on restart, so alpine-r reloads as alpine.
		l.screen = "alpine-r";
		new GameObject("world").AddComponent(builder);
		Release(new GameObject("restart").AddComponent(script));
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal("alpine", l.screen);
		Assert.True(l.view.active);
	}

	[Fact]
	public void LockClockSetsLock()
	{
		SynchronisedClock clock = With<SynchronisedClock>();
		SetClockLockedOnButton b = Button<SetClockLockedOnButton>();
		b.newLock = true;
		Release(b);
		Assert.True(clock.LockTime);
	}

	[Fact]
	public void TransitionSwitchesToMenuOfButtonsName()
	{
		TransitionManager t = With<TransitionManager>();
		GameObject main = new GameObject("main"), options = Inactive("options");
		t.menus = new[] { main, options };
		t.current = main;
		// The button's object name picks the menu: options is activated and recorded as current,
		// and main is deactivated.
		Release(Button<TransitionOnButtonAction>("options"));
		Assert.False(main.active);
		Assert.True(options.active);
		Assert.Same(options, t.current);
	}

	[Fact]
	public void SyncControllerFollowsRadialTwoFramesLater()
	{
		SyncControllerType sync = With<SyncControllerType>();
		BSGUIButton tilt = With<BSGUIButton>(), touch = With<BSGUIButton>();
		// The radial object stays inactive while its components are added; it is activated only
		// once sync.radial and its buttons are set.
		GameObject go = Inactive("radial");
		sync.radial = go.AddComponent<BSGUIRadialButtons>();
		sync.radial.buttons = new[] { tilt, touch };
		go.AddComponent<SyncControllerFromRadial>();
		go.active = true;
		sync.controllers = new MonoBehaviour[] { With<AccelerometerControls>(), With<Clickable>() };
		sync.controllers[1].enabled = false;
		// Releasing touch does not switch controllers at once. After one frame the tilt controller
		// is still enabled, and after the second the two have swapped.
		Release(touch);
		Engine.Frame(0.1f);
		Assert.True(sync.controllers[0].enabled);
		Engine.Frame(0.1f);
		Assert.False(sync.controllers[0].enabled);
		Assert.True(sync.controllers[1].enabled);
	}

	[Fact]
	public void SyncSensitivityFollowsSliderDraggedByThePointer()
	{
		AccelerometerControls tilt = With<AccelerometerControls>();
		MainCamera();
		GameObject go = new GameObject("slider");
		go.transform.position = new Vector3(0, 0, 10);
		go.AddComponent<BoxCollider>().size = new Vector3(4, 1, 0);
		tilt.slider = go.AddComponent<BSGUIStraightSlider>();
		tilt.slider.start = new GameObject("start").transform;
		tilt.slider.start.position = new Vector3(-2, 0, 10);
		tilt.slider.end = new GameObject("end").transform;
		tilt.slider.end.position = new Vector3(2, 0, 10);
		go.AddComponent<SyncSensitivityFromSlider>();
		// For along 0.25 the slider point is at x = 4 × 0.25 - 2 = -1. The half-width seen 10
		// ahead is 10 × tan 30° × 1.5 ≈ 8.66, so the pointer sits at 480 - 480 / 8.66 ≈ 424.6.
		foreach (float along in new[] { 0.25f, 0.75f })
		{
			// The pointer over the slider, 10 ahead of the camera (field of view 60 on a 960 x 640 screen).
			Input.mousePosition = new Vector3((float)(480 + 480 * (4 * along - 2) / (10 * Math.Tan(Math.PI / 6) * 1.5)), 320, 0);
			Pointer(tilt.slider, "OnMouseDrag");
			Pointer(tilt.slider, "OnMouseUp");
			Engine.Frame(0.1f);
			// Two frames pass before the sensitivity matches the slider, as with the controller
			// sync above.
			Engine.Frame(0.1f);
			Near(along, tilt.sensitivity);
		}
	}

	[Fact]
	public void OnlyReleaseActs()
	{
		With<MatchTracker>();
		// A press without a release leaves the match request list empty.
		Pointer(Button<MatchmakingOnButton>(), "OnMouseDown");
		Assert.Empty(GameCenterBinding.matchRequests);
	}
}
