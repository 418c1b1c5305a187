using UnityEngine;

namespace Rubix
{
	/// <summary>
	/// Maps xAxis onto yAxis in a straight line; x outside xAxis gives the nearest end.
	/// </summary>
	[System.Serializable]
	public class Curve
	{
		public Mathfx.Range xAxis = new Mathfx.Range(0, 1);
		public Mathfx.Range yAxis = new Mathfx.Range(0, 1);
		
		public float Evaluate(float x)
		{
			return Mathf.Lerp(yAxis.min, yAxis.max, Mathfx.Linstep(x, xAxis.min, xAxis.max));
		}
	}
}
