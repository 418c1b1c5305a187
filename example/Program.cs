// The start: does the host's part, as the Unity engine would when it loads the game's scenes. It
// builds the menu scene, presses quick play, builds the race scene of the level that loads, plays
// twenty seconds of frames while driving the player's car round the track, and prints what the
// game's scripts did. Every game class here comes from src.
using System;
using System.Linq;
using UnityEngine;
using Melrera.Path;

static class Program
{
	static readonly string[] trackNames = { "Alpine", "Metro", "NEON" };

	static void Main()
	{
		Engine.echo = true;

		Console.WriteLine("== Menu scene");
		GameObject loading = new GameObject("Loading Screen");
		// The object stays inactive while its component is filled in, so the Awake and OnEnable
		// that Unity runs on activation see the fields set; the button and the Director below
		// follow the same order.
		loading.active = false;
		LoadingScreen screen = loading.AddComponent<LoadingScreen>();
		screen.view = new GameObject("Loading View");
		screen.view.active = false;
		loading.active = true;
		new GameObject("Single Player").AddComponent<SinglePlayerTracker>();
		GameObject menuCamera = new GameObject("Menu Camera");
		// The MainCamera tag is what Camera.main finds, and Clickable casts its pointer ray from
		// Camera.main.
		menuCamera.tag = "MainCamera";
		menuCamera.AddComponent<Camera>();

		GameObject button = new GameObject("Quick Play");
		button.active = false;
		button.AddComponent<BoxCollider>();
		QuickPlayOnButtonAction quickPlay = button.AddComponent<QuickPlayOnButtonAction>();
		quickPlay.trackIds = new int[] { 0, 1, 2 };
		quickPlay.trackNames = trackNames;
		quickPlay.lapsForTracks = new int[] { 3, 3, 2 };
		button.active = true;
		Engine.Frame(0.05f);
		button.SendMessage("OnMouseUp");
		button.active = false;
		// Switched off so that Camera.main, read at the end, is the race scene's Main Camera.
		menuCamera.active = false;

		SinglePlayerTracker tracker = SinglePlayerTracker.Instance;
		Console.WriteLine("Level loaded: " + Application.loadedLevelName + ", track " + tracker.Track + " (" + screen.screen
			+ "), " + tracker.Laps + " laps, " + tracker.TotalAI + " AI, loading screen shown: " + screen.view.active);

		Console.WriteLine("== Race scene");
		new GameObject(screen.screen);
		SmoothedPath path = new GameObject("Track").AddComponent<SmoothedPath>();
		// Six corners of a closed loop: two 400 m straights and four diagonal pieces of about
		// 141.4 m, so Length is about 1365.7 m.
		path.points = new Vector3[] {
			new Vector3(0, 0, 0), new Vector3(0, 0, 400), new Vector3(100, 0, 500), new Vector3(200, 0, 400),
			new Vector3(200, 0, 0), new Vector3(100, 0, -100) };
		// CarV3.Start joins the racers only if TrackData.Instance, set in Awake, exists, so this
		// comes before any frame runs; path must also be set by then, as Add measures each car on
		// it.
		TrackData track = new GameObject("Track Data").AddComponent<TrackData>();
		track.path = path;
		Countdown countdown = new GameObject("Countdown").AddComponent<Countdown>();
		RaceTimer timer = new GameObject("Race Timer").AddComponent<RaceTimer>();

		CarV3 player = new GameObject("Player Car").AddComponent<CarV3>();
		player.cameraFocus = new GameObject("Camera Focus").transform;
		player.cameraFocus.parent = player.transform;
		player.gameObject.AddComponent<DifficultyBalancing>();
		player.gameObject.AddComponent<DragChange>();
		GameObject cameraObject = new GameObject("Main Camera");
		cameraObject.tag = "MainCamera";
		cameraObject.AddComponent<Camera>();
		ChaseCamera chase = cameraObject.AddComponent<ChaseCamera>();
		chase.car = player;
		// Maps 0 to 150 onto 6 to 12, clamped: Evaluate(75) gives 9, and anything over 150 gives
		// 12.
		chase.targetDistance = new Rubix.Curve();
		chase.targetDistance.xAxis = new Mathfx.Range(0, 150);
		chase.targetDistance.yAxis = new Mathfx.Range(6, 12);

		DistanceAlongCache place = new DistanceAlongCache();
		// Each AI starts disabled, so its OnEnable has not registered it with a Director. AI 0
		// sits at -8 m, which wraps to about 1357.7 m, so the pool queues 8 m apart behind the
		// start.
		IntelligentAI[] pool = new IntelligentAI[18];
		for(int i = 0; i < pool.Length; i++)
		{
			pool[i] = new GameObject("AI " + i).AddComponent<IntelligentAI>();
			pool[i].enabled = false;
			pool[i].transform.position = path.PositionAtDistanceAlong(-8 * (i + 1), ref place);
		}

		GameObject directorObject = new GameObject("Director");
		directorObject.active = false;
		Director director = directorObject.AddComponent<Director>();
		director.countdown = countdown;
		director.aiPool = pool;
		director.player = player;
		director.timer = timer;
		directorObject.active = true;
		// Its Awake reads LoadingScreen.Instance.screen, and its Start uses the
		// SinglePlayerTracker, TrackData and Director instances, so it is added after all of them.
		new GameObject("World Builder").AddComponent<SingleWorldBuilder>();

		GameObject driftZone = new GameObject("Drift Zone");
		driftZone.tag = "DriftZone";
		Collider zone = driftZone.AddComponent<BoxCollider>();
		float driven = 0;
		// 400 frames of 0.05 s make the twenty seconds.
		for(int frame = 1; frame <= 400; frame++)
		{
			// The player's driving: 30 m/s along the track once the race has started.
			float speed = timer.TimeNow > 0 ? 30 : 0;
			// Stays 0 until the race timer runs, then grows by 1.5 m a frame.
			driven += speed * 0.05f;
			Vector3 at = path.PositionAtDistanceAlong(driven, ref place);
			// A point 1 m further on gives the heading; the shared cache lets each lookup start
			// from the segment found last.
			Vector3 ahead = path.PositionAtDistanceAlong(driven + 1, ref place);
			player.transform.position = at;
			player.transform.rotation = Quaternion.LookRotation(ahead - at, Vector3.up);
			// Scripts reading the car's Rigidbody, such as BaseCar.SpeedForwards, see the 30 m/s.
			player.rigidbody.velocity = player.transform.forward * speed;
			Engine.Frame(0.05f);
			// The host's physics: the car drives through a drift zone from 12 to 14 seconds.
			if(frame == 240)
				player.gameObject.SendMessage("OnTriggerEnter", zone);
			// Frame 280 is 14 s, the end of the drift zone.
			if(frame == 280)
				player.gameObject.SendMessage("OnTriggerExit", zone);
			// Reports at 5, 10, 15 and 20 s, and at 13 s while the car is inside the drift zone.
			if(frame % 100 == 0 || frame == 260)
				Report(frame * 0.05f, track, player, pool, cameraObject);
		}

		Console.WriteLine("== After twenty seconds");
		Console.WriteLine("Loading screen shown: " + screen.view.active + ", laps " + track.laps + ", racers " + track.Racers
			+ ", AI registered with the Director " + director.RegisteredAI.Count());
		Console.WriteLine("Player drag " + player.rigidbody.drag + ", angular drag " + player.rigidbody.angularDrag
			+ ", main camera field of view " + Camera.main.fieldOfView);
	}

	static void Report(float time, TrackData track, CarV3 player, IntelligentAI[] pool, GameObject cameraObject)
	{
		// Distinct reduces the pool's target speeds to their different values, and the largest
		// DistanceAlong is the leading AI's.
		Console.WriteLine("t = " + time + " s: player driven " + track[player].totalDistance.ToString("F1") + " m, camera at "
			+ cameraObject.transform.position + ", AI target speeds (mph) "
			+ string.Join(", ", pool.Select(ai => ai.targetSpeedMPH.ToString("F0")).Distinct())
			+ ", leading AI's distance along " + pool.Max(ai => ai.DistanceAlong).ToString("F0") + " m, player's angular drag "
			+ player.rigidbody.angularDrag);
	}
}
