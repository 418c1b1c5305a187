using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene on the engine stand-in.</summary>
public abstract class Scene : IDisposable
{
	protected Scene() { Engine.Reset(); }

	public void Dispose() { Engine.Reset(); }

	/// <summary>An inactive object with the given components, so that fields can be set before Awake and OnEnable.</summary>
	protected static GameObject Inactive(string name)
	{
		GameObject go = new GameObject(name);
		go.active = false;
		return go;
	}

	protected static GameObject MainCamera()
	{
		GameObject g = new GameObject("main");
		g.tag = "MainCamera";
		g.AddComponent<Camera>();
		return g;
	}

	/// <summary>A pointer message, as the engine sends it: through the main camera to the object's collider, which are added when missing.</summary>
	protected static void Pointer(Component c, string message)
	{
		if (!Camera.main) MainCamera();
		if (!c.collider) c.gameObject.AddComponent<BoxCollider>();
		c.gameObject.SendMessage(message);
	}

	protected static void Near(float expected, float actual) { Assert.Equal(expected, actual, 3); }

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + " but was " + actual);
	}
}
