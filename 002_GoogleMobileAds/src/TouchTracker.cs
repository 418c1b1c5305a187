using UnityEngine;

/// <summary>
/// Follows the touches on the screen; a TouchData is the touch that raised a click event.
/// </summary>
public class TouchTracker
{
	public class TouchData
	{
	}
}
