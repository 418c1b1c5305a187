using UnityEngine;

/// <summary>
/// The landscape screen size that the menus are laid out for.
/// </summary>
public static class TargetResolution
{
	public static Vector2 Resolution
	{
		get { return new Vector2(960, 640); }
	}
	
	public static float AspectRatio
	{
		get { return Resolution.x / Resolution.y; }
	}
}
