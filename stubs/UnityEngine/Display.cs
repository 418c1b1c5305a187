// Stand-in for the Unity engine: animation, rendering, screen and GUI values. There is no renderer:
// nothing is drawn, the values are kept for the scripts and the host to read.
using System;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation) { playing = animation; return true; }

		public void Stop() { playing = null; }

		public bool IsPlaying(string name) { return playing == name; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000;

		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		/// <summary>The ray from a perspective camera through a screen point (pixels, bottom left origin).</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
			float x = (position.x / pixelWidth * 2 - 1) * tan * pixelWidth / pixelHeight;
			float y = (position.y / pixelHeight * 2 - 1) * tan;
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
		}

		/// <summary>The first enabled camera of an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (go.camera && go.camera.enabled) return go.camera;
				return null;
			}
		}
	}

	public class FlareLayer : Behaviour { }

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public static class Input
	{
		/// <summary>The pointer's position on the screen in pixels, bottom left origin; the host sets it.</summary>
		public static Vector3 mousePosition { get; set; }
	}

	public static class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public class GUIStyle { }

	public static class GUI
	{
		/// <summary>True when the host pressed a point inside the rectangle this frame (GUI space, top left origin).</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Engine.presses.Exists(position.Contains);
		}
	}

	public static class Gizmos
	{
		public static Color color { get; set; }

		public static void DrawWireSphere(Vector3 center, float radius) { }

		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public enum QualityLevel { Fastest, Fast, Good, Fantastic }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel { get; set; }
	}
}
