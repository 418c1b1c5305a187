/// <summary>
/// Holds TouchData, the touch that raised a click event; it carries no data yet.
/// </summary>
public class TouchTracker
{
	public class TouchData
	{
	}
}
