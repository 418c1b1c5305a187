using UnityEngine;

/// <summary>
/// Maths helpers beside Mathf.
/// </summary>
public static class Mathfx
{
	[System.Serializable]
	public class Range
	{
		public float min;
		public float max;
		
		public Range(float min, float max)
		{
			this.min = min;
			this.max = max;
		}
	}
	
	/// <summary>
	/// Unclamped: value 0 gives start, 1 gives end.
	/// </summary>
	public static float Lerp(float start, float end, float value)
	{
		return start + (end - start) * value;
	}
	
	/// <summary>
	/// Where value lies between min and max, from 0 to 1, clamped.
	/// </summary>
	public static float Linstep(float value, float min, float max)
	{
		return Mathf.Clamp01((value - min) / (max - min));
	}
}
