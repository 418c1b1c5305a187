namespace Melrera.Path
{
	/// <summary>
	/// A position's distance along a path, from 0 up to the path's length, and the piece of the path
	/// it lies on, where the next lookup starts.
	/// </summary>
	public struct DistanceAlongCache
	{
		public float normalisedDistanceAlong;
		public int segment;
		public float segmentStart;
	}
}
