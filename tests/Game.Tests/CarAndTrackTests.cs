/*
 * Exercises per-object car and track scripts by building bare objects, placing marker objects
 * whose names the scripts look for, then advancing time or delivering physics messages directly.
 * Frame advances by 0.5, and Play hands Engine.Play the same 0.5 step. So an assert after Play(n)
 * sees the state before the change, and the Frame that follows shows it. Most results depend on
 * the device generation, the platform or the marker names present, so each test sets these up
 * first.
 */
using System;
using UnityEngine;
using Xunit;

public class CarAndTrackTests : Scene
{
	static void Marks(string names)
	{
		// Splitting an empty string yields one empty entry, so the "" cases still create one
		// object, with an empty name.
		foreach (string n in names.Split(',')) new GameObject(n);
	}

	static Collider Zone(string tag)
	{
		// Each zone is a fresh tagged object with a BoxCollider, passed as the argument of the
		// trigger and collision messages below.
		GameObject g = new GameObject("zone");
		g.tag = tag;
		return g.AddComponent<BoxCollider>();
	}

	static Transform With(Type script)
	{
		GameObject g = new GameObject(script.Name);
		g.AddComponent(script);
		return g.transform;
	}

	static Rigidbody Body(Type script)
	{
		// The Rigidbody is added before the script, so a body is already on the object when the
		// script starts.
		Rigidbody r = new GameObject("car").AddComponent<Rigidbody>();
		r.gameObject.AddComponent(script);
		return r;
	}

	static void Frame() { Engine.Frame(0.5f); }

	static void Play(float seconds) { Engine.Play(seconds, 0.5f); }

	/// <summary>
	/// This delivers an engine message by hand, so trigger and collision handlers run without any
	/// physics step.
	/// </summary>
	static void Msg(Component c, string message, object value) { c.gameObject.SendMessage(message, value); }

	[Fact]
	public void StartersActivateTheirObjects()
	{
		AC3 ac = new GameObject("ac").AddComponent<AC3>();
		ac.start = Inactive("start");
		DelayAds d = new GameObject("d").AddComponent<DelayAds>();
		d.admob = Inactive("admob");
		Frame();
		Assert.True(ac.start.active);
		// DelayAds still has its object off after Play(1.5); one more 0.5 frame switches it on.
		Play(1.5f);
		Assert.False(d.admob.active);
		Frame();
		Assert.True(d.admob.active);
	}

	[Theory]
	[InlineData(typeof(AICarBobAnim), "CarBob", 15)]
	[InlineData(typeof(PlayerCarBob), "PlayerCarBob", 10)]
	public void CarBobStartsLate(Type script, string clip, float delay)
	{
		GameObject car = new GameObject("car");
		Animation a = car.AddComponent<Animation>();
		a.Play(clip);
		car.AddComponent(script);
		// The clip is playing before the script is added, yet it must be off after the delay (15
		// or 10) and playing again one frame later.
		Play(delay);
		Assert.False(a.IsPlaying(clip));
		Frame();
		Assert.True(a.IsPlaying(clip));
	}

	[Theory]
	[InlineData(typeof(AIMassZone), 25000, 1500)]
	[InlineData(typeof(PlayerMassZone), 1500, 2250)]
	public void MassZoneSetsMassInside(Type script, float outside, float inside)
	{
		Rigidbody r = Body(script);
		Frame();
		// Each script sets its outside mass by the first frame: 25000 for the AI and 1500 for the
		// player. Entering a MassZone switches to 1500 or 2250, and leaving restores the outside
		// value.
		Assert.Equal(outside, r.mass);
		Msg(r, "OnTriggerEnter", Zone("MassZone"));
		Assert.Equal(inside, r.mass);
		Msg(r, "OnTriggerExit", Zone("MassZone"));
		Assert.Equal(outside, r.mass);
	}

	[Fact]
	public void SpinPreventRestoresRotationOnPlayerContact()
	{
		Transform ai = With(typeof(AISpinPrevent));
		Frame();
		// Turning 90 degrees points forward along +x. A wall trigger leaves that turn in place,
		// while a PlayerCar trigger brings forward back to +z, the rotation the object had when
		// the frame ran.
		ai.Rotate(0, 90, 0);
		Msg(ai, "OnTriggerEnter", Zone("wall"));
		Near(Vector3.right, ai.forward);
		Msg(ai, "OnTriggerEnter", Zone("PlayerCar"));
		Near(Vector3.forward, ai.forward);
	}

	[Fact]
	public void CareerStartMovesShiftCarsAndHud()
	{
		Marks("career1,dukes,MovePositionHudBack");
		Transform a = With(typeof(AztecForwardsMoveCarMed)), s1 = With(typeof(MoveAztecStingerAI1)), s2 = With(typeof(MoveAztecStingerAI2));
		s1.gameObject.tag = "STING";
		Transform p = With(typeof(MovePauseResetIf15AI)), h = With(typeof(MovePositionIf15AI));
		// These two objects move as soon as they are added, before any frame: the pause reset to x
		// -65 and the position HUD to x -20. The other three only move along z once the frame
		// runs.
		Near(-65, p.position.x);
		Near(-20, h.position.x);
		Frame();
		Near(-30, a.position.z);
		Near(-150, s1.position.z);
		Near(-200, s2.position.z);
	}

	[Theory]
	[InlineData("OVF,career1", -1.796598f, 31.581f)]
	[InlineData("SWF,career1", 0, -30.778f)]
	[InlineData("ALPF,career1", 0, 101)]
	[InlineData("ALPF,career1,dukes", 0, -80)]
	[InlineData("ALPF,dukes", 0, -181)]
	[InlineData("OVF,SWF", 0, 0)]
	public void AMove8ShiftsByTrackMarkers(string marks, float x, float z)
	{
		// The markers decide the shift. OVF with career1 gives (-1.797, 31.581). ALPF gives z +101
		// with career1 alone but -80 once dukes is also present. OVF with SWF and no career1
		// leaves the object at the origin.
		Marks(marks);
		Transform t = With(typeof(AMove8));
		Play(1);
		Near(new Vector3(x, 0, z), t.position);
	}

	[Theory]
	[InlineData("Speedway collider ground,Oval Colider Ground", 150)]
	[InlineData("Oval Colider Ground", 110)]
	[InlineData("AlpineForwards,dukes", -95)]
	[InlineData("AlpineForwards,AztecReverse,STIN", 0)]
	[InlineData("AztecReverse,dukes", -150)]
	[InlineData("Metro,dukes,STIN", -65)]
	[InlineData("Metro,MetroR,STIN", 15)]
	[InlineData("MetroR,STIN", 40)]
	public void AICarMovesByFirstTrackFound(string marks, float z)
	{
		Marks(marks);
		Transform t = With(typeof(MoveAICarOnStart));
		// The 90 degree yaw makes forward +x, so the move shows up on x. For example, Speedway and
		// Oval markers together give +150, the value for the first one listed, while Oval alone
		// gives +110.
		t.rotation = Quaternion.Euler(0, 90, 0);
		Play(5);
		// Nothing has moved through the first 5 s; the shift appears on the next frame.
		Near(Vector3.zero, t.position);
		Frame();
		Near(new Vector3(z, 0, 0), t.position);
	}

	[Theory]
	[InlineData(typeof(CarSwap12), "12")]
	[InlineData(typeof(CarSwap15), "15")]
	[InlineData(typeof(CarSwap19), "19")]
	public void CarSwapTradesPosesInCareer(Type script, string other)
	{
		Marks("career1");
		Transform a = new GameObject("8").transform, b = new GameObject(other).transform;
		// Object "8" starts at the origin facing +z, and b starts at z 10 facing +x. After one
		// frame with career1 present, the two have traded both position and facing.
		b.position = new Vector3(0, 0, 10);
		b.rotation = Quaternion.Euler(0, 90, 0);
		With(script);
		Frame();
		Near(10, a.position.z);
		Near(Vector3.right, a.forward);
		Near(Vector3.zero, b.position);
		Near(Vector3.forward, b.forward);
	}

	[Fact]
	public void DownforcePushesBodiesDown()
	{
		Rigidbody r = Body(typeof(AntiFlip));
		// Two AntiFlip contacts, a floor and a wall, come first. Then DOWNFORCE and Gravity each
		// get a trigger from the wheel, a child collider of the car, and from an unrelated loose
		// zone. Together these leave the car with a downward velocity of 1.2.
		Msg(r, "OnCollisionStay", new Collision { collider = Zone("floor") });
		Msg(r, "OnCollisionStay", new Collision { collider = Zone("wall") });
		Collider wheel = new GameObject("wheel").AddComponent<BoxCollider>();
		wheel.transform.parent = r.transform;
		foreach (Type s in new[] { typeof(DOWNFORCE), typeof(Gravity) })
		{
			Msg(With(s), "OnTriggerStay", wheel);
			Msg(With(s), "OnTriggerStay", Zone("loose"));
		}
		Near(new Vector3(0, -1.2f, 0), r.velocity);
	}

	[Theory]
	[InlineData(typeof(GRAVITY2), "Untagged", -200)]
	[InlineData(typeof(GravityMediumCar), "GravityMedCar", -130)]
	[InlineData(typeof(GravityPlayerOnly), "GravityPlayerOnly", -130)]
	public void GravityZoneSetsSceneGravity(Type script, string tag, float inside)
	{
		Transform t = With(script);
		Msg(t, "OnTriggerEnter", Zone(tag));
		// Inside the zone gravity is -200 for GRAVITY2 with an untagged zone and -130 for the two
		// tagged cases. Leaving sets -20 rather than the -9.81 seen before StartGravity acts.
		Near(inside, Physics.gravity.y);
		Msg(t, "OnTriggerExit", Zone(tag));
		Near(-20, Physics.gravity.y);
	}

	[Fact]
	public void StartGravitySetsGravityAfterOneSecond()
	{
		With(typeof(StartGravity));
		Play(1);
		// For the first second gravity keeps its starting -9.81; the next frame sets -20.
		Near(-9.81f, Physics.gravity.y);
		Frame();
		Near(-20, Physics.gravity.y);
	}

	[Fact]
	public void CareerSelectDefaultsToFirstCareer() { CareerSelectPicksByDevice(iPhoneGeneration.Unknown, true); }

	[Theory]
	[InlineData(iPhoneGeneration.iPhone3GS, false)]
	[InlineData(iPhoneGeneration.iPhone4, false)]
	[InlineData(iPhoneGeneration.iPad1Gen, false)]
	[InlineData(iPhoneGeneration.iPhone4S, true)]
	[InlineData(iPhoneGeneration.iPad3Gen, true)]
	public void CareerSelectPicksByDevice(iPhoneGeneration device, bool first)
	{
		iPhoneSettings.generation = device;
		CareerSelect s = With(typeof(CareerSelect)).GetComponent<CareerSelect>();
		s.career1 = Inactive("career1");
		s.career2 = Inactive("career2");
		Frame();
		Assert.Equal(first, s.career1.active);
		Assert.Equal(!first, s.career2.active);
	}

	[Fact]
	public void BalancingSetsDragAfterOneSecond()
	{
		Marks("OVF,goliathsingle");
		Rigidbody r = Body(typeof(DifficultyBalancing));
		Play(1);
		// Drag stays 0 through the first second and becomes 0.1037 for OVF with goliathsingle on
		// the next frame.
		Assert.Equal(0, r.drag);
		Frame();
		Assert.Equal(0.1037f, r.drag);
	}

	[Theory]
	[InlineData("", 0.1f)]
	[InlineData("SWR2,STIN,goliathsingle", 0.1017f)]
	[InlineData("AZF2", 0.104f)]
	[InlineData("AZR", 0.5f)]
	[InlineData("AZR,dukesingle,goliathsingle", 0.109f)]
	[InlineData("NEON,dukesingle", 0.087f)]
	[InlineData("THEMEPARKREVERSE,STIN,dukesingle", 0.115f)]
	public void BalancingDragByTrackAndOpponent(string marks, float drag)
	{
		Marks(marks);
		Rigidbody r = Body(typeof(DifficultyBalancing));
		// Drag starts at 0.5, so a case that leaves it alone reads 0.5, as AZR alone does, while
		// the empty marker list ends at 0.1.
		r.drag = 0.5f;
		Play(2);
		Assert.Equal(drag, r.drag);
	}

	[Fact]
	public void AlpineDriftZoneLoosensCar() { DriftZoneDrag(typeof(DragChange), "Alpine", "DriftZone", 0.4f, 22.75f); }

	[Theory]
	[InlineData(typeof(DragChange), "Metro", "DriftZoneMid", 14, 22.75f)]
	[InlineData(typeof(DragChange), "goliathsingle", "DriftZoneLowHardCar", 20, 24)]
	[InlineData(typeof(DragChange), "", "DriftZoneLowHardCar", 0.05f, 0.05f)]
	[InlineData(typeof(DragChangeHardCar), "Alpine", "DriftZone", 0.4f, 11.25f)]
	[InlineData(typeof(DragChangeHardCar), "Metro", "DriftZoneMid", 7, 11.25f)]
	[InlineData(typeof(DragChangeHardCar), "", "DriftZoneMidHigh", 4, 12.5f)]
	[InlineData(typeof(DragChangeHardCar), "", "DriftZoneLow", 0.05f, 0.05f)]
	public void DriftZoneDrag(Type script, string marks, string zone, float inside, float after)
	{
		Marks(marks);
		Rigidbody r = Body(script);
		Frame();
		Msg(r, "OnTriggerEnter", Zone(zone));
		Assert.Equal(inside, r.angularDrag);
		Msg(r, "OnTriggerExit", Zone(zone));
		Assert.Equal(after, r.angularDrag);
	}

	[Fact]
	public void PauseButtonShowsAfterSevenSeconds()
	{
		Renderer r = new GameObject("pause").AddComponent<Renderer>();
		r.gameObject.AddComponent<HidePauseAtStartOfRace>();
		// The pause renderer stays hidden through 7 s and shows on the frame after.
		Play(7);
		Assert.False(r.enabled);
		Frame();
		Assert.True(r.enabled);
	}

	[Fact]
	public void MenuWheelTurnsEachFrame()
	{
		Transform t = With(typeof(MenuWheelSpin));
		Frame();
		Engine.Frame(0.25f);
		// 4000 degrees about x is the same orientation as 40 degrees, since 4000 = 11 × 360 + 40.
		Near(Quaternion.Euler(4000, 0, 0) * Vector3.up, t.up);
	}

	[Fact]
	public void NetworkingDetectLogs()
	{
		With(typeof(NetworkingDetect));
		Frame();
		Assert.Contains("NETWORKING ACTIVE", Engine.log);
	}

	[Fact]
	public void QualityIsFastOnOtherDevices() { QualityByDevice(iPhoneGeneration.Unknown, RuntimePlatform.LinuxPlayer, QualityLevel.Fast); }

	[Theory]
	[InlineData(iPhoneGeneration.iPhone3GS, RuntimePlatform.OSXEditor, QualityLevel.Fastest)]
	[InlineData(iPhoneGeneration.iPodTouch3Gen, RuntimePlatform.IPhonePlayer, QualityLevel.Fastest)]
	[InlineData(iPhoneGeneration.iPad2Gen, RuntimePlatform.OSXEditor, QualityLevel.Fantastic)]
	public void QualityByDevice(iPhoneGeneration device, RuntimePlatform platform, QualityLevel level)
	{
		iPhoneSettings.generation = device;
		Application.platform = platform;
		// The platform matters as well as the device. iPhone 3GS in the editor and iPod touch 3 on
		// the device both give Fastest, iPad 2 in the editor gives Fantastic, and an unknown
		// device on Linux gives Fast.
		With(typeof(Quality));
		Frame();
		Assert.Equal(level, QualitySettings.currentLevel);
	}

	[Fact]
	public void ParticlesStopOnOldDevice() { ParticlesByDevice(iPhoneGeneration.iPhone3GS, false); }

	[Theory]
	[InlineData(iPhoneGeneration.iPhone4, false)]
	[InlineData(iPhoneGeneration.iPodTouch3Gen, false)]
	[InlineData(iPhoneGeneration.iPad1Gen, false)]
	[InlineData(iPhoneGeneration.iPad2Gen, true)]
	public void ParticlesByDevice(iPhoneGeneration device, bool kept)
	{
		iPhoneSettings.generation = device;
		Transform t = With(typeof(StopParticles));
		Frame();
		// Only the iPad 2 keeps the object active; each of the other listed devices deactivates
		// it.
		Assert.Equal(kept, t.gameObject.active);
	}

	[Theory]
	[InlineData(iPhoneGeneration.iPad1Gen, -6.722f)]
	[InlineData(iPhoneGeneration.iPad2Gen, -6.722f)]
	[InlineData(iPhoneGeneration.iPadUnknown, -6.722f)]
	[InlineData(iPhoneGeneration.iPhone5, 0)]
	public void MenuItemsShiftOnIpads(iPhoneGeneration device, float x)
	{
		iPhoneSettings.generation = device;
		Transform t = With(typeof(MoveMenuItemsIpad));
		Frame();
		// Every iPad generation listed, including an unknown iPad, shifts to x -6.722, while
		// iPhone 5 stays at 0.
		Near(x, t.position.x);
	}

	[Fact]
	public void WallHitSparksAndShakesHud() { SparksSkipFloorSelfAndEmpty(3, "wall", false, 3); }

	[Theory]
	[InlineData(3, "floor", false, 0)]
	[InlineData(3, "wall", true, 0)]
	[InlineData(0, "wall", false, 0)]
	public void SparksSkipFloorSelfAndEmpty(int contacts, string tag, bool self, int sparks)
	{
		GameObject hud = new GameObject("hud");
		hud.tag = "hud";
		hud.AddComponent<Animation>();
		SparksAndShake s = With(typeof(SparksAndShake)).GetComponent<SparksAndShake>();
		s.spark = Inactive("spark");
		s.spark.tag = "spark";
		// FindGameObjectsWithTag only returns active objects, so the inactive spark template is
		// not counted. Three wall contacts therefore give exactly three sparks, and the hud's
		// shake plays.
		Play(1.5f);
		// With self true the hit is on the script's own collider. That case, a floor hit and a hit
		// with zero contacts each produce no sparks and no shake.
		Collider c = self ? s.gameObject.AddComponent<BoxCollider>() : Zone(tag);
		Msg(s, "OnCollisionEnter", new Collision { collider = c, contacts = new ContactPoint[contacts] });
		Assert.Equal(sparks, GameObject.FindGameObjectsWithTag("spark").Length);
		Assert.Equal(sparks > 0, hud.animation.IsPlaying("shake"));
	}

	[Fact]
	public void PlayerRotationFrozenForAWhileAfterStart()
	{
		Rigidbody r = Body(typeof(StopPlayerRotationOnStart));
		Play(5);
		// Rotation is free until 5 s and frozen from the next frame on; it stays frozen 2.5 s more
		// and is released on the frame after.
		Assert.False(r.freezeRotation);
		Frame();
		Assert.True(r.freezeRotation);
		Play(2.5f);
		Assert.True(r.freezeRotation);
		Frame();
		Assert.False(r.freezeRotation);
	}

	[Fact]
	public void WallGripsAfterThreeSecondsWithHardCar()
	{
		Marks("dukes");
		Collider c = Zone("wall");
		c.gameObject.AddComponent<WallColliderIfHardCar>();
		Play(3);
		// Before 3 s the wall keeps dynamic friction 0.6. With the dukes marker the next frame
		// raises it to 0.9, with static friction 1.2.
		Assert.Equal(0.6f, c.material.dynamicFriction);
		Frame();
		Assert.Equal(0.9f, c.material.dynamicFriction);
		Assert.Equal(1.2f, c.material.staticFriction);
	}

	[Theory]
	[InlineData(true, 0.6f)]
	[InlineData(false, 0.4f)]
	public void WheelSitsOnGroundOrHangs(bool ground, float y)
	{
		// The ground box is 0.2 thick around y 0, so its top is at 0.1, while the collider sits at
		// 0.5.
		if (ground) new GameObject("ground").AddComponent<BoxCollider>().size = new Vector3(10, 0.2f, 10);
		WheelCollider c = new GameObject("collider").AddComponent<WheelCollider>();
		c.transform.position = new Vector3(0, 0.5f, 0);
		c.rpm = 100;
		c.steerAngle = 30;
		c.isGrounded = ground;
		c.groundHit = new WheelHit { sidewaysSlip = 3 };
		Transform w = With(typeof(WheelAlignment_Script));
		WheelAlignment_Script s = w.GetComponent<WheelAlignment_Script>();
		s.CorrespondingCollider = c;
		s.SlipPrefab = Inactive("slip");
		s.SlipPrefab.tag = "slip";
		Frame();
		// Two frames with a grounded collider leave two slip objects, and a hanging wheel leaves
		// none; the steerAngle of 30 shows up as the 30 degree yaw.
		Frame();
		Near(new Vector3(0, y, 0), w.position);
		Near(Quaternion.Euler(300, 30, 0) * Vector3.forward, w.forward);
		Assert.Equal(ground ? 2 : 0, GameObject.FindGameObjectsWithTag("slip").Length);
	}
}
