/*
 * Tests the race Director, the cameras and the screen-fitting helpers. Build lays out a square
 * path and places cars by distance along it. It also creates a disabled AI pool, a one-second
 * countdown and a timer, and wires them into a Director before switching it on. Ahead and Groups
 * read back the Director's ordering and its group log. Time advances in 0.25 steps, so enabling
 * and speeds are checked at frame boundaries around the countdown's end. The remaining tests set
 * up one component with a car or camera and compare positions, directions, clip planes or scales
 * after a frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrera.Path;
using Racer;
using UnityEngine;
using Xunit;

public class RaceTests : Scene
{
	/// <summary>
	/// Speeds set by the director are checked as multiples of this factor, which includes the
	/// m/s-to-mph conversion 2.23693629.
	/// </summary>
	const float MPH = 2.23693629f * 1.625f;

	SmoothedPath path;
	TrackData track;
	Director director;
	IntelligentAI[] pool;
	CarV3[] cars;

	/// <summary>A 100 x 100 square track, cars at the given distances along it (the first is the player), a pool of disabled AI, a 1 s countdown, a timer and the Director.</summary>
	void Build(int ai, params float[] at)
	{
		path = new GameObject("path").AddComponent<SmoothedPath>();
		path.points = new[] { new Vector3(0, 0, 0), new Vector3(100, 0, 0), new Vector3(100, 0, 100), new Vector3(0, 0, 100) };
		track = new GameObject("track").AddComponent<TrackData>();
		track.path = path;
		cars = new CarV3[at.Length];
		for (int i = 0; i < at.Length; i++)
		{
			cars[i] = new GameObject("car" + i).AddComponent<CarV3>();
			cars[i].transform.position = At(at[i]);
		}
		pool = new IntelligentAI[ai];
		for (int i = 0; i < ai; i++)
		{
			pool[i] = new GameObject("ai" + i).AddComponent<IntelligentAI>();
			pool[i].enabled = false;
		}
		Countdown countdown = new GameObject("countdown").AddComponent<Countdown>();
		countdown.seconds = 1;
		RaceTimer timer = new GameObject("timer").AddComponent<RaceTimer>();
		// The director's object starts inactive so countdown, pool, timer and player are all
		// assigned before it is switched on. With no distances given, the player is null.
		GameObject g = Inactive("director");
		director = g.AddComponent<Director>();
		director.countdown = countdown;
		director.aiPool = pool;
		director.timer = timer;
		director.player = at.Length > 0 ? cars[0] : null;
		g.active = true;
	}

	Vector3 At(float distance)
	{
		DistanceAlongCache cache = new DistanceAlongCache();
		// Each call starts from a fresh cache, so a position never depends on an earlier lookup.
		return path.PositionAtDistanceAlong(distance, ref cache);
	}

	/// <summary>The indices of the cars that FindCarsAhead returns, in its order.</summary>
	string Ahead(int car, float distance)
	{
		List<TrackCache> list = new List<TrackCache>();
		director.FindCarsAhead(cars[car], distance, ref list);
		// Indices are concatenated without separators, which reads unambiguously only while there
		// are fewer than ten cars.
		return string.Concat(list.Select(c => Array.IndexOf(cars, c.car)));
	}

	/// <summary>The group of each allocation, from the "Adding to group i" lines.</summary>
	static string Groups()
	{
		// The prefix "Adding to group " is 16 characters long, so l[16] is the first character of
		// the group number; only single-digit groups come through whole.
		return string.Concat(Engine.log.Where(l => l.StartsWith("Adding to group ")).Select(l => l[16]));
	}

	static void Frame() { Engine.Frame(0.25f); }

	[Theory]
	[InlineData(7, 7, "0001122")]
	[InlineData(2, 3, "01")]
	public void AllocateSharesAIOverGroupsAndHandsOutThePoolInOrder(int total, int calls, string groups)
	{
		// Build(calls) makes the pool exactly as large as the number of calls, and each Allocate
		// must hand out the next entry in order.
		Build(calls);
		for (int i = 0; i < calls; i++)
			Assert.Same(pool[i], director.Allocate(total));
		// Seven AI give groups 0001122. With a total of 2 but three calls, only two group lines
		// appear, though the third call still returns pool[2].
		Assert.Equal(groups, Groups());
	}

	[Fact]
	public void EnabledAIIsRegistered()
	{
		Build(1);
		IntelligentAI ai = pool[0];
		Assert.Empty(director.RegisteredAI);
		ai.enabled = true;
		// RegisteredAI lists the AI only while it is enabled; disabling it empties the list
		// without any unregister call.
		director.Register(ai);
		Assert.Equal(new[] { ai }, director.RegisteredAI);
		ai.enabled = false;
		Assert.Empty(director.RegisteredAI);
	}

	[Fact]
	public void UpdateKeepsRacersSorted()
	{
		Build(0, 10, 50, 30);
		Frame();
		// Distances 10, 50 and 30 sort as cars 0, 2, 1. Moving car 1 to 20 makes it second after
		// the next frame.
		Assert.Equal("021", Ahead(0, 100));
		cars[1].transform.position = At(20);
		Frame();
		Assert.Equal("012", Ahead(0, 100));
	}

	[Theory]
	[InlineData(2, 250, "23", new float[] { 20, 60, 150, 350, 390 })]
	[InlineData(4, 100, "401", new float[] { 20, 60, 150, 350, 390 })]
	[InlineData(0, 100, "01", new float[] { 20, 60, 150, 350, 390 })]
	[InlineData(0, 100, "40", new float[] { 10, 100, 110, 120, 395 })]
	public void FindCarsAheadReturnsTheWindowAhead(int car, float distance, string expected, float[] at)
	{
		// In the car 4 case, at 390, a 100 window wraps past the start of the loop to the cars at
		// 20 and 60. The returned list includes the asking car itself.
		Build(0, at);
		Frame();
		Assert.Equal(expected, Ahead(car, distance));
	}

	[Fact]
	public void RaceStartLaunchesAllocatedAIThenSteps()
	{
		Build(3, 50);
		director.Allocate(2);
		director.Allocate(2);
		Engine.Play(1, 0.25f);
		// After Play(1) the 1 s countdown has not released the AI. The next 0.25 frame enables the
		// two allocated ones, while the unallocated pool[2] stays off.
		Assert.False(pool[0].enabled);
		Frame();
		for (int i = 0; i < 2; i++)
		{
			Assert.True(pool[i].enabled);
			// 0.44704 and 2.2369363 convert mph to m/s and back, so this is about 170 mph.
			Near(170 * 0.44704f * 2.2369363f, pool[i].targetSpeedMPH);
			Assert.Equal(1, pool[i].car.Acceleration);
		}
		Assert.False(pool[2].enabled);
		Engine.Play(2.75f, 0.25f);
		Near(170 * 0.44704f * 2.2369363f, pool[0].targetSpeedMPH);
		Frame();
		// The first speed step comes after a further 2.75 s plus one frame, 4.25 s in all, and
		// sets 100 × 1.25 × MPH.
		Near(100 * 1.25f * MPH, pool[0].targetSpeedMPH);
	}

	[Theory]
	[InlineData(5.5f, 1f)]
	[InlineData(10, 0.75f)]
	public void StepSetsEveryGroupsSpeedByLap(float afterStart, float scale)
	{
		Build(3, 50);
		for (int i = 0; i < 3; i++)
			director.Allocate(3);
		// The first 1.25 s covers the countdown and its frame. 5.5 s after that the scale is 1,
		// and 10 s after it the scale is 0.75.
		Engine.Play(1.25f + afterStart, 0.25f);
		foreach (IntelligentAI ai in pool)
			Near(100 * scale * MPH, ai.targetSpeedMPH);
	}

	[Theory]
	[InlineData(3, -1, 1.25f)]
	[InlineData(3, 1, 1f)]
	[InlineData(3, 4, 0.75f)]
	[InlineData(1, 0, 1.25f)]
	public void SpeedBalanceScaleFallsOverTheLaps(int laps, int lap, float scale)
	{
		Build(0);
		track.laps = laps;
		// With 3 laps the scale is 1.25 for lap -1, 1 for lap 1 and 0.75 for lap 4; a one-lap race
		// at lap 0 gives 1.25.
		Near(scale, director.SpeedBalanceScale(lap));
	}

	[Theory]
	[InlineData(typeof(BonnetCam), 0.35f, 1, 0)]
	[InlineData(typeof(BumperCam), 0, 0, 2.35f)]
	public void MountedCameraSitsAheadOfItsMount(Type script, float x, float y, float z)
	{
		CarV3 car = new GameObject("car").AddComponent<CarV3>();
		car.bonetCamera = new GameObject("bonnet").transform;
		car.bonetCamera.position = new Vector3(0, 1, 0);
		car.bonetCamera.rotation = Quaternion.Euler(0, 90, 0);
		car.bumperCamera = new GameObject("bumper").transform;
		car.bumperCamera.position = new Vector3(0, 0, 2);
		Component cam = new GameObject("cam").AddComponent(script);
		script.GetField("car").SetValue(cam, car);
		Frame();
		// The bonnet mount at (0, 1, 0) faces +x, so 0.35 ahead of it is (0.35, 1, 0). The bumper
		// mount at (0, 0, 2) faces +z, giving (0, 0, 2.35). Each camera also takes its mount's
		// facing.
		Near(new Vector3(x, y, z), cam.transform.position);
		Near((x > 0 ? car.bonetCamera : car.bumperCamera).forward, cam.transform.forward);
	}

	[Fact]
	public void ChaseCameraFollowsAtTheCurvesDistance()
	{
		CarV3 car = new GameObject("car").AddComponent<CarV3>();
		car.cameraFocus = new GameObject("focus").transform;
		car.cameraFocus.position = new Vector3(10, 1, 0);
		car.rigidbody.velocity = new Vector3(0, 0, 20);
		GameObject g = MainCamera();
		ChaseCamera chase = g.AddComponent<ChaseCamera>();
		chase.car = car;
		chase.targetDistance = new Rubix.Curve { xAxis = new Mathfx.Range(0, 100), yAxis = new Mathfx.Range(5, 15) };
		Frame();
		// 20 m/s is about 44.74 mph. The curve maps 0..100 onto 5..15, which gives a distance of 5
		// + 10 × 0.4474 ≈ 9.47 behind the focus along z.
		Vector3 expected = new Vector3(10, 6, -(5 + 10 * 20 * 2.2369363f / 100));
		Near(expected, g.transform.position);
		Near((car.cameraFocus.position - expected).normalized, g.transform.forward);
		Assert.Equal(85, g.camera.fieldOfView);
	}

	[Theory]
	[InlineData(8, 0, 45, false, true)]
	[InlineData(8, 0, 44, false, false)]
	[InlineData(9, 0, 50, false, false)]
	[InlineData(8, 0, 50, true, false)]
	public void WallHitRightsThePlayersCar(int layer, float vx, float vz, bool body, bool righted)
	{
		// Layer 8 is named wall for these cases. A relative speed of 45 rights the car and 44 does
		// not, and a hit on layer 9 or on a wall with its own Rigidbody never does.
		Engine.layers[8] = "wall";
		CarV3 car = new GameObject("player").AddComponent<CarV3>();
		car.transform.rotation = Quaternion.Euler(30, 90, 40);
		car.rigidbody.velocity = new Vector3(0, 0, 9);
		car.gameObject.AddComponent<AutoResetCar>();
		new GameObject("hud").AddComponent<HUDCenter>().playerCar = car;
		new GameObject("righter").AddComponent<SelfRightMechanism>();
		GameObject wall = new GameObject("wall");
		wall.layer = layer;
		if (body) wall.AddComponent<Rigidbody>();
		Collider c = wall.AddComponent<BoxCollider>();
		ContactPoint[] contacts = { new ContactPoint { normal = new Vector3(0, 0, -1) } };
		car.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = c, relativeVelocity = new Vector3(vx, 0, vz), contacts = contacts });
		Assert.Equal(righted, (car.transform.up - Vector3.up).magnitude < 1e-3f);
		Assert.Equal(righted, car.rigidbody.velocity.magnitude < 1e-3f);
		// Righting clears the roll, the pitch and the velocity but keeps the 90 degree yaw, so
		// forward ends at +x.
		if (righted) Near(Vector3.right, car.transform.forward);
	}

	[Theory]
	[InlineData(iPhoneGeneration.iPhone4, false, 600, "Generation: iPhone4 \n Draw distance: 600")]
	[InlineData(iPhoneGeneration.iPhone5, false, 700, "unknown generation , draw distance defaulting to higher end : 700")]
	[InlineData(iPhoneGeneration.iPhone5, true, 850, "unknown generation , draw distance defaulting to higher end : 850")]
	public void DrawDistanceFollowsTheDevice(iPhoneGeneration device, bool noUnknown, float far, string text)
	{
		iPhoneSettings.generation = device;
		GameObject g = new GameObject("cam");
		g.AddComponent<Camera>();
		PlatformSpecificDrawDistance p = g.AddComponent<PlatformSpecificDrawDistance>();
		p.lookup[8].drawDistance = 600;
		p.lookup[0].drawDistance = 700;
		// Removing entry 0 takes away the 700 set for the unknown device, and the last case
		// expects 850 instead.
		if (noUnknown) p.lookup.RemoveAt(0);
		p.scenaryCamera = new GameObject("scenery").AddComponent<Camera>();
		p.deviceInform = new GameObject("text").AddComponent<TextMesh>();
		// NeverSleep is in place as soon as the component is added, and disabling the component
		// restores SystemSetting.
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Frame();
		Assert.NotNull(g.GetComponent<FlareLayer>());
		Assert.Equal(far, g.camera.farClipPlane);
		Assert.Equal(far, p.scenaryCamera.nearClipPlane);
		Assert.Equal(text, p.deviceInform.text);
		p.enabled = false;
		Assert.Equal(SleepTimeout.SystemSetting, Screen.sleepTimeout);
	}

	[Fact]
	public void GuiAdaptsToTheScreensAspect()
	{
		Screen.width = 1136;
		MainCamera();
		Transform non = new GameObject("non").transform, move = new GameObject("move").transform, uni = new GameObject("uni").transform;
		non.localScale = new Vector3(2, 3, 4);
		move.localPosition = new Vector3(580, 7, 1);
		non.gameObject.AddComponent<NonUniformScale>();
		move.gameObject.AddComponent<RepositionHorizontally>();
		uni.gameObject.AddComponent<UniformScale>();
		Frame();
		// At 1136 x 640 the aspect is 1.775, and 640 × aspect / 960 ≈ 1.1833. So the x scale is ≈
		// 1.373, the x position is 480 + 100 × 1.3383 ≈ 613.8, and the uniform scale is 1.775 /
		// 1.5 ≈ 1.1833.
		float aspect = 1136 / 640f;
		Near(new Vector3(640 * aspect / 960 + 0.19f, 3, 4), non.localScale);
		Near(new Vector3(480 + 100 * (640 * aspect / 960 + 0.155f), 7, 1), move.localPosition);
		Near(Vector3.one * (aspect / 1.5f), uni.localScale);
	}

	[Fact]
	public void WorldBuilderSetsUpTheRace()
	{
		Build(4);
		SinglePlayerTracker tracker = new GameObject("tracker").AddComponent<SinglePlayerTracker>();
		tracker.Laps = 5;
		tracker.TotalAI = 4;
		LoadingScreen loading = new GameObject("loading").AddComponent<LoadingScreen>();
		loading.view = new GameObject("view");
		new GameObject("builder").AddComponent<SingleWorldBuilder>();
		Frame();
		Assert.Equal(5, track.laps);
		// In one frame the builder sets the track's laps from the tracker, allocates four AI
		// grouped 0, 0, 1, 2, and hides the loading view.
		Assert.Equal("0012", Groups());
		Assert.False(loading.view.active);
	}
}
