using UnityEngine;

namespace Melrera.Path
{
	/// <summary>
	/// A closed path through its points: the last point joins the first.
	/// </summary>
	[AddComponentMenu("Melrera/Path/Smoothed Path")]
	public class SmoothedPath : MonoBehaviour
	{
		public Vector3[] points;
		
		public float Length
		{
			get
			{
				float length = 0;
				for(int i = 0; i < points.Length; i++)
					length += Vector3.Distance(points[i], Next(i));
				return length;
			}
		}
		
		Vector3 Next(int i)
		{
			return points[(i + 1) % points.Length];
		}
		
		/// <summary>
		/// Distances wrap around the path, so a distance past the length lies on a later lap.
		/// </summary>
		public Vector3 PositionAtDistanceAlong(float distance, ref DistanceAlongCache cache)
		{
			float length = Length;
			float d = ((distance % length) + length) % length;
			if(cache.segmentStart > d)
			{
				cache.segment = 0;
				cache.segmentStart = 0;
			}
			
			float start = cache.segmentStart;
			for(int i = cache.segment; i < points.Length; i++)
			{
				float piece = Vector3.Distance(points[i], Next(i));
				if(d <= start + piece || i == points.Length - 1)
				{
					cache.segment = i;
					cache.segmentStart = start;
					cache.normalisedDistanceAlong = d;
					return Vector3.Lerp(points[i], Next(i), (d - start) / piece);
				}
				start += piece;
			}
			return points[0];
		}
		
		/// <summary>
		/// The distance along the path of its point nearest to position.
		/// </summary>
		public float DistanceAlong(Vector3 position, ref DistanceAlongCache cache)
		{
			float nearest = float.MaxValue;
			float start = 0;
			for(int i = 0; i < points.Length; i++)
			{
				Vector3 piece = Next(i) - points[i];
				float t = Mathf.Clamp01(Vector3.Dot(position - points[i], piece) / piece.sqrMagnitude);
				float gap = (points[i] + piece * t - position).sqrMagnitude;
				if(gap < nearest)
				{
					nearest = gap;
					cache.segment = i;
					cache.segmentStart = start;
					cache.normalisedDistanceAlong = start + piece.magnitude * t;
				}
				start += piece.magnitude;
			}
			return cache.normalisedDistanceAlong;
		}
	}
}
