#region


#endregion

namespace GoogleMobileAds.Api
{
    /// <summary>
    ///     The screen positions of an ad view.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        ///     The ad positioned horizontally centered at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        ///     The ad positioned horizontally centered at the bottom of the screen.
        /// </summary>
        Bottom = 1
    }
}
