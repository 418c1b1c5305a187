// Stand-in for the Unity engine: the platform, device, application, time and log, as the host sets them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, IPhonePlayer, Android, LinuxPlayer }

	public enum iPhoneGeneration
	{
		Unknown = 0, iPhone = 1, iPhone3G = 2, iPhone3GS = 3, iPodTouch1Gen = 4, iPodTouch2Gen = 5,
		iPodTouch3Gen = 6, iPad1Gen = 7, iPhone4 = 8, iPodTouch4Gen = 9, iPad2Gen = 10, iPhone4S = 11,
		iPad3Gen = 12, iPhone5 = 13, iPodTouch5Gen = 14,
		iPhoneUnknown = 10001, iPadUnknown = 10002, iPodTouchUnknown = 10003
	}

	public static class iPhoneSettings
	{
		/// <summary>The device the game runs on; the host sets it.</summary>
		public static iPhoneGeneration generation { get; set; }
	}

	public static class Application
	{
		public static readonly List<string> openedUrls = new List<string>();

		public static RuntimePlatform platform { get; set; }
		public static string loadedLevelName { get; internal set; }

		public static void OpenURL(string url)
		{
			openedUrls.Add(url);
			Debug.Log("OpenURL " + url);
		}

		/// <summary>The host builds the level's objects; the loaded level is recorded and OnLevelWasLoaded sent to the active objects.</summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
			foreach (GameObject go in Engine.ActiveObjects())
				go.SendMessage("OnLevelWasLoaded");
		}
	}

	public static class Time
	{
		internal static double now;
		internal static int frameCount;

		public static float time { get { return (float)now; } }
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			string text = message == null ? "Null" : message.ToString();
			Engine.log.Add(text);
			if (Engine.echo) Console.WriteLine(text);
		}
	}
}
