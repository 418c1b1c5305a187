using UnityEngine;

/// <summary>
/// User interaction event types.
/// </summary>
public enum ClickedEvent {

    /// <summary>
    /// Clicked.
    /// </summary>
    clicked,

    /// <summary>
    /// Held.
    /// </summary>
    held,

    /// <summary>
    /// Released.
    /// </summary>
    released,

    /// <summary>
    /// Entered.
    /// </summary>
    entered,

    /// <summary>
    /// Hover.
    /// </summary>
    hover,

    /// <summary>
    /// Exited.
    /// </summary>
    exited,

    /// <summary>
    /// Not an event: its value, six, counts the kinds above, so keep it last.
    /// </summary>
    numberOf
};
