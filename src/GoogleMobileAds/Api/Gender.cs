#region


#endregion

namespace GoogleMobileAds.Api
{
    /// <summary>
    ///     The user's gender values for an ad request.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        ///     Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        ///     Male.
        /// </summary>
        Male = 1,

        /// <summary>
        ///     Female.
        /// </summary>
        Female = 2
    }
}
