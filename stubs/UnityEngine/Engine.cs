// Stand-in for the Unity engine: the host's part. It keeps the scene, calls the scripts' engine
// messages by name, plays frames (Start, FixedUpdate, Update, invokes, coroutines, OnGUI) and
// empties the scene and the static state between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Vector2> presses = new List<Vector2>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>Every line given to Debug.Log since the last Reset.</summary>
		public static readonly List<string> log = new List<string>();

		/// <summary>Layer names by index, as the project's settings name them; the host sets them.</summary>
		public static readonly string[] layers = new string[32];

		/// <summary>Whether Debug.Log also writes to the console.</summary>
		public static bool echo;

		/// <summary>Raised by Reset, so that the plug-in stand-ins empty their state too.</summary>
		public static event Action Cleared;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double wake;
		}

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double next;
			public float rate;
		}

		[ModuleInitializer]
		internal static void Load() { Reset(); }

		/// <summary>Empties the scene (its objects then count as destroyed) and sets every engine setting back to its default.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			presses.Clear();
			routines.Clear();
			invocations.Clear();
			log.Clear();
			Array.Clear(layers, 0, layers.Length);
			layers[0] = "Default";
			Time.now = 0;
			Time.frameCount = 0;
			Time.deltaTime = 0;
			Physics.gravity = new Vector3(0, -9.81f, 0);
			Screen.width = 960;
			Screen.height = 640;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			Input.mousePosition = Vector3.zero;
			QualitySettings.currentLevel = QualityLevel.Good;
			iPhoneSettings.generation = iPhoneGeneration.Unknown;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.loadedLevelName = string.Empty;
			Application.openedUrls.Clear();
			Cleared?.Invoke();
		}

		/// <summary>A pointer press at a GUI point (top left origin), seen by GUI.Button during the next frame.</summary>
		public static void Press(Vector2 point) { presses.Add(point); }

		/// <summary>One frame: pending Starts, FixedUpdate, Update, due invokes, due coroutines, then OnGUI.</summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.now += deltaTime;
			Time.frameCount++;
			foreach (MonoBehaviour b in Running())
			{
				if (b.started || !IsRunning(b)) continue;
				b.started = true;
				if (Send(b, "Start") is IEnumerator start) StartCoroutine(b, start);
			}
			Message("FixedUpdate");
			Message("Update");
			foreach (Invocation i in invocations.ToArray())
			{
				while (i.owner && i.owner.gameObject.active && Time.now >= i.next)
				{
					Send(i.owner, i.method);
					i.next += i.rate;
				}
			}
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner || !r.owner.gameObject.active) routines.Remove(r);
				else if (r.frame < Time.frameCount && Time.now >= r.wake && !Advance(r)) routines.Remove(r);
			}
			Message("OnGUI");
			presses.Clear();
		}

		/// <summary>Plays frames of deltaTime until seconds have passed.</summary>
		public static void Play(float seconds, float deltaTime)
		{
			for (int i = 0; i < Math.Round(seconds / deltaTime); i++) Frame(deltaTime);
		}

		static void Message(string name)
		{
			foreach (MonoBehaviour b in Running())
				if (b.started && IsRunning(b)) Send(b, name);
		}

		static bool IsRunning(MonoBehaviour b) { return b && b.awake && b.enabled && b.gameObject.active; }

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in ActiveObjects())
				foreach (Component c in go.components)
					if (c is MonoBehaviour b && IsRunning(b)) found.Add(b);
			return found;
		}

		internal static List<GameObject> ActiveObjects() { return objects.FindAll(go => go.active); }

		internal static void Wake(Component c)
		{
			if (!c.awake)
			{
				c.awake = true;
				Send(c, "Awake");
			}
			if (c is Behaviour b && b.enabled) Send(c, "OnEnable");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Advance(r)) routines.Add(r);
			return new Coroutine();
		}

		/// <summary>Runs the routine to its next yield; false when it has ended.</summary>
		static bool Advance(Routine r)
		{
			if (!r.body.MoveNext()) return false;
			r.frame = Time.frameCount;
			r.wake = r.body.Current is WaitForSeconds w ? Time.now + w.seconds : 0;
			return true;
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float rate)
		{
			invocations.Add(new Invocation { owner = owner, method = method, next = Time.now + time, rate = rate });
		}

		internal static Type FindType(string className)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type t in a.GetTypes())
					if (t.Name == className && typeof(Component).IsAssignableFrom(t)) return t;
			throw new ArgumentException("No component class named " + className);
		}

		/// <summary>Calls a script's message by name, as the engine does; other components have none.</summary>
		internal static object Send(Component c, string name, object value = null)
		{
			if (!(c is MonoBehaviour)) return null;
			MethodInfo m = Lookup(c.GetType(), name);
			if (m == null) return null;
			try
			{
				return m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		static MethodInfo Lookup(Type type, string name)
		{
			string key = type.FullName + "." + name;
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1) found = m;
			return methods[key] = found;
		}
	}
}
