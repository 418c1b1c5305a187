using Melrera.Path;

namespace Racer
{
	/// <summary>
	/// A car's place on the track: its distance along the path and the distance it has driven.
	/// </summary>
	public class TrackCache
	{
		public CarV3 car;
		public DistanceAlongCache cache;
		public float totalDistance;
	}
}
