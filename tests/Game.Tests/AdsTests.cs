/*
 * Checks the ad scripts against the test engine. Each test builds objects in a fresh scene, then
 * advances frames or sends pointer messages, and reads what the ad services, the log or the opened
 * URLs recorded. The RevMob cases depend on Application.platform, so each one sets the platform
 * before it adds the script.
 */
using System;
using UnityEngine;
using Xunit;

public class AdsTests : Scene
{
	/// <summary>
	/// This is the prefix every opened store URL must start with; only the prefix is checked, not
	/// the id that follows it.
	/// </summary>
	const string Store = "https://play.google.com/store/apps/details?id=";

	static AC2 VideoButton()
	{
		AC2 ad = new GameObject("ad").AddComponent<AC2>();
		ad.action = ClickedEvent.released;
		// The menu starts inactive with an item parented under it. GameObject.Find only finds
		// active objects, so finding the item after the release shows the menu was switched back
		// on together with its child.
		ad.ssttart = Inactive("menu");
		Inactive("item").transform.parent = ad.ssttart.transform;
		return ad;
	}

	[Fact]
	public void ACPlaysFirstZoneOfTwo()
	{
		new GameObject("ad").AddComponent<AC>();
		Engine.Frame(0.1f);
		Assert.Contains("AdColony configured: YOUR_ADCOLONY_APP_ID with 2 zones", Engine.log);
		Assert.Equal(new[] { "YOUR_ADCOLONY_ZONE_ID_1" }, AdColony.videosPlayed);
	}

	[Fact]
	public void AC2ClickPlaysSecondZoneShowsMenuAndMovesAway()
	{
		AC2 ad = VideoButton();
		Engine.Frame(0.1f);
		Pointer(ad, "OnMouseUp");
		Assert.Equal(new[] { "YOUR_ADCOLONY_ZONE_ID_2" }, AdColony.videosPlayed);
		Assert.True(ad.ssttart.active);
		Assert.True(GameObject.Find("item"));
		Near(new Vector3(1000, 0, 0), ad.transform.position);
	}

	[Theory]
	[InlineData(typeof(RevMobStartMenu), "Start", "Popup")]
	[InlineData(typeof(RevMobCareerLobby), "RevMobCareerLobby1", "Fullscreen")]
	[InlineData(typeof(RevMobStartGameOver), "RevMobStartGameOver1", "Fullscreen")]
	public void RevMobShowsAdOnDeviceToListener(Type script, string listener, string kind)
	{
		// The platform is set before AddComponent because the session line is asserted straight
		// after it, before any frame runs. The ad itself is only expected after the first frame.
		Application.platform = RuntimePlatform.IPhonePlayer;
		new GameObject(listener).AddComponent(script);
		Assert.Contains("RevMob session for IOS: YOUR_REVMOB_APP_ID", Engine.log);
		Assert.Empty(RevMob.shown);
		Engine.Frame(0.1f);
		Assert.Equal(new[] { kind + " YOUR_REVMOB_APP_ID" }, RevMob.shown);
		Assert.Contains("[RevMob Sample App - JavaScript] Ad did received", Engine.log);
		Assert.Contains("[RevMob Sample App - JavaScript] Ad displayed", Engine.log);
	}

	[Theory]
	[InlineData(typeof(RevMobStartMenu))]
	[InlineData(typeof(RevMobCareerLobby))]
	[InlineData(typeof(RevMobStartGameOver))]
	public void NoRevMobAdOffDevice(Type script)
	{
		new GameObject("Start").AddComponent(script);
		Engine.Frame(0.1f);
		Assert.Empty(RevMob.shown);
		Assert.DoesNotContain(Engine.log, line => line.StartsWith("RevMob:"));
	}

	[Theory]
	[InlineData(50, 120, true)]
	[InlineData(120, 120, false)]
	public void RevMobInitButtonOpensAdLink(float x, float y, bool inside)
	{
		Application.platform = RuntimePlatform.Android;
		new GameObject("MoreGames").AddComponent<RevMobInit>();
		// Both presses are at y 120, so x alone decides the case: at 50 the press lands inside the
		// button area and opens the link, at 120 it lands outside and nothing is shown.
		Engine.Press(new Vector2(x, y));
		Engine.Frame(0.1f);
		Assert.Equal(inside ? new[] { "Link YOUR_REVMOB_APP_ID" } : new string[0], RevMob.shown);
	}

	[Fact]
	public void WebpageReleaseOpensStorePage()
	{
		GameObject go = new GameObject("store");
		go.AddComponent<BSGUIButton>();
		Pointer(go.AddComponent<webpage>(), "OnMouseUp");
		Assert.Single(Application.openedUrls);
		Assert.StartsWith(Store, Application.openedUrls[0]);
	}
}
