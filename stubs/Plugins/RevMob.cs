// Stand-in for the RevMob ad plug-in: an ad service that is not here. A session takes the app id for
// the running platform; each ad shown is logged and recorded, and the ad callbacks are sent to the
// listener object, as the plug-in does.
using System.Collections.Generic;
using UnityEngine;

public class RevMob
{
	/// <summary>What was shown, as "kind appId", in order.</summary>
	public static readonly List<string> shown = new List<string>();

	static RevMob()
	{
		Engine.Cleared += () => shown.Clear();
	}

	readonly string appId;
	readonly string listener;

	RevMob(string appId, string listener)
	{
		this.appId = appId;
		this.listener = listener;
	}

	/// <summary>Keys are "IOS" and "Android"; a platform without an entry has no app id.</summary>
	public static RevMob Start(Dictionary<string, string> appIds, string listenerObjectName)
	{
		string key = Application.platform == RuntimePlatform.IPhonePlayer ? "IOS" : Application.platform.ToString();
		string id;
		appIds.TryGetValue(key, out id);
		Debug.Log("RevMob session for " + key + ": " + (id ?? "no app id"));
		return new RevMob(id, listenerObjectName);
	}

	public bool IsDevice()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android;
	}

	public void ShowFullscreen() { Show("Fullscreen"); }

	public void ShowPopup() { Show("Popup"); }

	public void OpenAdLink() { Show("Link"); }

	void Show(string kind)
	{
		GameObject target = GameObject.Find(listener);
		if (appId == null)
		{
			Debug.Log("RevMob: no app id for this platform, " + kind + " failed");
			if (target) target.SendMessage("AdDidFail", kind);
			return;
		}
		shown.Add(kind + " " + appId);
		Debug.Log("RevMob: showing " + kind + " for " + appId);
		if (target)
		{
			target.SendMessage("AdDidReceive", kind);
			target.SendMessage("AdDisplayed", kind);
		}
	}
}
