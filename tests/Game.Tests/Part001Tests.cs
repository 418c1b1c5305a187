using System;
using UnityEngine;
using Xunit;

public class Part001Tests : Scene
{
	static void Marks(string names)
	{
		foreach (string n in names.Split(',', StringSplitOptions.RemoveEmptyEntries)) new GameObject(n);
	}

	static Collider Zone(string tag)
	{
		GameObject g = new GameObject("zone");
		g.tag = tag;
		return g.AddComponent<BoxCollider>();
	}

	static Transform With(string script)
	{
		GameObject g = new GameObject(script);
		g.AddComponent(script);
		return g.transform;
	}

	static Rigidbody Body(string script)
	{
		Rigidbody r = new GameObject("car").AddComponent<Rigidbody>();
		r.gameObject.AddComponent(script);
		return r;
	}

	static void Frame() { Engine.Frame(0.5f); }

	static void Play(float seconds) { Engine.Play(seconds, 0.5f); }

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
		Play(1.5f);
		Assert.False(d.admob.active);
		Frame();
		Assert.True(d.admob.active);
	}

	[Theory]
	[InlineData("AICarBobAnim", "CarBob", 15)]
	[InlineData("PlayerCarBob", "PlayerCarBob", 10)]
	public void CarBobStartsLate(string script, string clip, float delay)
	{
		GameObject car = new GameObject("car");
		Animation a = car.AddComponent<Animation>();
		a.Play(clip);
		car.AddComponent(script);
		Frame();
		Assert.False(a.IsPlaying(clip));
		Play(delay - 0.5f);
		Assert.False(a.IsPlaying(clip));
		Frame();
		Assert.True(a.IsPlaying(clip));
	}

	[Theory]
	[InlineData("AIMassZone", 25000, 1500)]
	[InlineData("PlayerMassZone", 1500, 2250)]
	public void MassZoneSetsMassInside(string script, float outside, float inside)
	{
		Rigidbody r = Body(script);
		Frame();
		Assert.Equal(outside, r.mass);
		Msg(r, "OnTriggerEnter", Zone("wall"));
		Assert.Equal(outside, r.mass);
		Msg(r, "OnTriggerEnter", Zone("MassZone"));
		Assert.Equal(inside, r.mass);
		Msg(r, "OnTriggerExit", Zone("MassZone"));
		Assert.Equal(outside, r.mass);
	}

	[Fact]
	public void SpinPreventRestoresRotationOnPlayerContact()
	{
		Transform ai = With("AISpinPrevent");
		Frame();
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
		new GameObject("sting").tag = "STING";
		Transform a = With("AztecForwardsMoveCarMed"), s1 = With("MoveAztecStingerAI1"), s2 = With("MoveAztecStingerAI2");
		Transform p = With("MovePauseResetIf15AI"), h = With("MovePositionIf15AI");
		Near(new Vector3(-65, 0, 0), p.position);
		Near(new Vector3(-20, 0, 0), h.position);
		Frame();
		Near(new Vector3(0, 0, -30), a.position);
		Near(new Vector3(0, 0, -150), s1.position);
		Near(new Vector3(0, 0, -200), s2.position);
	}

	[Theory]
	[InlineData("career1", -85, -40)]
	[InlineData("MovePositionHudBack", 0, 0)]
	public void HudMovesNeedCareer(string marks, float pause, float position)
	{
		Marks(marks);
		Near(pause, With("MovePauseResetIf15AI").position.x);
		Near(position, With("MovePositionIf15AI").position.x);
	}

	[Theory]
	[InlineData("OVF,career1", -1.796598f, 31.581f)]
	[InlineData("SWF,career1", 0, -30.778f)]
	[InlineData("SWR,career1", 0, -30.8f)]
	[InlineData("ALPF,career1", 0, 101)]
	[InlineData("ALPF,career1,dukes", 0, -80)]
	[InlineData("ALPF,dukes", 0, -181)]
	[InlineData("OVF,SWF", 0, 0)]
	public void AMove8ShiftsByTrackMarkers(string marks, float x, float z)
	{
		Marks(marks);
		Transform t = With("AMove8");
		Play(1);
		Near(new Vector3(x, 0, z), t.position);
	}

	[Theory]
	[InlineData("Speedway collider ground,Oval Colider Ground", 150)]
	[InlineData("Oval Colider Ground,AlpineForwards,dukes", 110)]
	[InlineData("AlpineForwards,dukes", -95)]
	[InlineData("AlpineForwards,AztecReverse,STIN", 0)]
	[InlineData("AztecReverse,dukes", -150)]
	[InlineData("Metro,dukes,STIN", -65)]
	[InlineData("Metro,MetroR,STIN", 15)]
	[InlineData("MetroR,STIN", 40)]
	public void AICarMovesByFirstTrackFound(string marks, float z)
	{
		Marks(marks);
		Transform t = With("MoveAICarOnStart");
		t.rotation = Quaternion.Euler(0, 90, 0);
		Play(5);
		Near(Vector3.zero, t.position);
		Frame();
		Near(new Vector3(z, 0, 0), t.position);
	}

	[Theory]
	[InlineData("CarSwap12", "12", "career1")]
	[InlineData("CarSwap15", "15", "career1")]
	[InlineData("CarSwap19", "19", "career1")]
	[InlineData("CarSwap12", "12", "")]
	public void CarSwapTradesPosesInCareer(string script, string other, string marks)
	{
		Marks(marks);
		Transform a = new GameObject("8").transform, b = new GameObject(other).transform;
		b.position = new Vector3(0, 0, 10);
		b.rotation = Quaternion.Euler(0, 90, 0);
		With(script);
		Frame();
		bool swap = marks != "";
		Near(swap ? b.forward : a.forward, Vector3.forward);
		Near(swap ? a.position : b.position, new Vector3(0, 0, 10));
		Near(swap ? a.forward : b.forward, Vector3.right);
		Near(swap ? b.position : a.position, Vector3.zero);
	}

	[Fact]
	public void DownforcePushesBodiesDown()
	{
		Rigidbody r = Body("AntiFlip");
		Msg(r, "OnCollisionStay", new Collision { collider = Zone("floor") });
		Msg(r, "OnCollisionStay", new Collision { collider = Zone("wall") });
		Collider wheel = new GameObject("wheel").AddComponent<BoxCollider>();
		wheel.transform.parent = r.transform;
		foreach (string s in new[] { "DOWNFORCE", "Gravity" })
		{
			Msg(With(s), "OnTriggerStay", wheel);
			Msg(With(s), "OnTriggerStay", Zone("loose"));
		}
		Near(new Vector3(0, -1.2f, 0), r.velocity);
	}

	[Theory]
	[InlineData("GRAVITY2", "Untagged", -200)]
	[InlineData("GravityMediumCar", "GravityMedCar", -130)]
	[InlineData("GravityPlayerOnly", "GravityPlayerOnly", -130)]
	public void GravityZoneSetsSceneGravity(string script, string tag, float inside)
	{
		Transform t = With(script);
		Msg(t, "OnTriggerEnter", Zone(tag));
		Near(new Vector3(0, inside, 0), Physics.gravity);
		Msg(t, "OnTriggerExit", Zone(tag));
		Near(new Vector3(0, -20, 0), Physics.gravity);
	}

	[Fact]
	public void StartGravitySetsGravityAfterOneSecond()
	{
		With("StartGravity");
		Play(1);
		Near(new Vector3(0, -9.81f, 0), Physics.gravity);
		Frame();
		Near(new Vector3(0, -20, 0), Physics.gravity);
	}

	[Fact]
	public void CareerSelectActivatesFirstCareerOnUnknownDevice() { CareerSelectPicksByDevice(iPhoneGeneration.Unknown, true); }

	[Theory]
	[InlineData(iPhoneGeneration.iPhone3GS, false)]
	[InlineData(iPhoneGeneration.iPhone4, false)]
	[InlineData(iPhoneGeneration.iPad1Gen, false)]
	[InlineData(iPhoneGeneration.iPodTouch3Gen, false)]
	[InlineData(iPhoneGeneration.iPodTouch4Gen, false)]
	[InlineData(iPhoneGeneration.iPhone4S, true)]
	[InlineData(iPhoneGeneration.iPad3Gen, true)]
	[InlineData(iPhoneGeneration.iPodTouchUnknown, true)]
	public void CareerSelectPicksByDevice(iPhoneGeneration device, bool first)
	{
		iPhoneSettings.generation = device;
		CareerSelect s = With("CareerSelect").GetComponent<CareerSelect>();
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
		Rigidbody r = Body("DifficultyBalancing");
		Play(1);
		Assert.Equal(0, r.drag);
		Frame();
		Assert.Equal(0.1037f, r.drag);
	}

	[Theory]
	[InlineData("", 0.1f)]
	[InlineData("OVF", 0.1f)]
	[InlineData("OVF,SWF2,goliathsingle", 0.1037f)]
	[InlineData("SWR2,STIN,goliathsingle", 0.1017f)]
	[InlineData("SWR2,goliathsingle", 0.1065f)]
	[InlineData("AZF2", 0.104f)]
	[InlineData("AZR", 0.5f)]
	[InlineData("AZR,dukesingle,goliathsingle", 0.109f)]
	[InlineData("NEON,dukesingle", 0.087f)]
	[InlineData("THEMEPARKREVERSE,STIN,dukesingle", 0.115f)]
	public void BalancingDragByTrackAndOpponent(string marks, float drag)
	{
		Marks(marks);
		Rigidbody r = Body("DifficultyBalancing");
		r.drag = 0.5f;
		Play(2);
		Assert.Equal(drag, r.drag);
	}

	[Fact]
	public void AlpineDriftZoneLoosensCar() { DriftZoneDrag("DragChange", "Alpine", "DriftZone", 0.4f, 22.75f); }

	[Theory]
	[InlineData("DragChange", "Metro", "DriftZoneMid", 14, 22.75f)]
	[InlineData("DragChange", "", "DriftZoneMidHigh", 8, 24)]
	[InlineData("DragChange", "", "DriftZoneLow", 20, 24)]
	[InlineData("DragChange", "goliathsingle", "DriftZoneLowHardCar", 20, 24)]
	[InlineData("DragChange", "", "DriftZoneLowHardCar", 0.05f, 0.05f)]
	[InlineData("DragChangeHardCar", "Alpine", "DriftZone", 0.4f, 11.25f)]
	[InlineData("DragChangeHardCar", "Metro", "DriftZoneMid", 7, 11.25f)]
	[InlineData("DragChangeHardCar", "", "DriftZoneMidHigh", 4, 12.5f)]
	[InlineData("DragChangeHardCar", "", "DriftZoneLow", 0.05f, 0.05f)]
	public void DriftZoneDrag(string script, string marks, string zone, float inside, float after)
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
		Play(7);
		Assert.False(r.enabled);
		Frame();
		Assert.True(r.enabled);
	}

	[Fact]
	public void MenuWheelTurnsEachFrame()
	{
		Transform t = With("MenuWheelSpin");
		Frame();
		Engine.Frame(0.25f);
		Near(Quaternion.Euler(4000, 0, 0) * Vector3.up, t.up);
	}

	[Fact]
	public void NetworkingDetectLogs()
	{
		With("NetworkingDetect");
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
		With("Quality");
		Frame();
		Assert.Equal(level, QualitySettings.currentLevel);
	}

	[Fact]
	public void ParticlesStopOnOldDevice() { ParticlesByDevice(iPhoneGeneration.iPhone3GS, false); }

	[Theory]
	[InlineData(iPhoneGeneration.iPhone4, false)]
	[InlineData(iPhoneGeneration.iPodTouch4Gen, false)]
	[InlineData(iPhoneGeneration.iPodTouch3Gen, false)]
	[InlineData(iPhoneGeneration.iPad1Gen, false)]
	[InlineData(iPhoneGeneration.iPad2Gen, true)]
	public void ParticlesByDevice(iPhoneGeneration device, bool kept)
	{
		iPhoneSettings.generation = device;
		Transform t = With("StopParticles");
		Frame();
		Assert.Equal(kept, t.gameObject.active);
	}

	[Theory]
	[InlineData(iPhoneGeneration.iPad1Gen, -6.722f)]
	[InlineData(iPhoneGeneration.iPad2Gen, -6.722f)]
	[InlineData(iPhoneGeneration.iPad3Gen, -6.722f)]
	[InlineData(iPhoneGeneration.iPadUnknown, -6.722f)]
	[InlineData(iPhoneGeneration.iPhone5, 0)]
	public void MenuItemsShiftOnIpads(iPhoneGeneration device, float x)
	{
		iPhoneSettings.generation = device;
		Transform t = With("MoveMenuItemsIpad");
		Frame();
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
		SparksAndShake s = With("SparksAndShake").GetComponent<SparksAndShake>();
		s.spark = Inactive("spark");
		s.spark.tag = "spark";
		Play(1.5f);
		Collider c = self ? s.gameObject.AddComponent<BoxCollider>() : Zone(tag);
		Msg(s, "OnCollisionEnter", new Collision { collider = c, contacts = new ContactPoint[contacts] });
		Assert.Equal(sparks, GameObject.FindGameObjectsWithTag("spark").Length);
		Assert.Equal(sparks > 0, hud.animation.IsPlaying("shake"));
	}

	[Fact]
	public void PlayerRotationFrozenForAWhileAfterStart()
	{
		Rigidbody r = Body("StopPlayerRotationOnStart");
		Play(5);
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
		if (ground) new GameObject("ground").AddComponent<BoxCollider>().size = new Vector3(10, 0.2f, 10);
		WheelCollider c = new GameObject("collider").AddComponent<WheelCollider>();
		c.transform.position = new Vector3(0, 0.5f, 0);
		c.rpm = 100;
		c.steerAngle = 30;
		c.isGrounded = ground;
		c.groundHit = new WheelHit { sidewaysSlip = 3 };
		Transform w = With("WheelAlignment_Script");
		WheelAlignment_Script s = w.GetComponent<WheelAlignment_Script>();
		s.CorrespondingCollider = c;
		s.SlipPrefab = Inactive("slip");
		s.SlipPrefab.tag = "slip";
		Frame();
		Frame();
		Near(new Vector3(0, y, 0), w.position);
		Near(Quaternion.Euler(300, 30, 0) * Vector3.forward, w.forward);
		Assert.Equal(ground ? 2 : 0, GameObject.FindGameObjectsWithTag("slip").Length);
	}
}
