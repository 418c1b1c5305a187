#region

using System;

#endregion

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Each method relays the native SDK ad callback of the same name to managed code, and
    /// FireAdFailedToLoad passes along the message given with the failure.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        ///     The listener interface to the native SDK ad's onAdLoaded(...).
        /// </summary>
        void FireAdLoaded();


        /// <summary>
        ///     The listener interface to the native SDK ad's onAdFailedToLoad(...).
        /// </summary>
        /// <param name="message">String.</param>
        void FireAdFailedToLoad(String message);

        /// <summary>
        ///     The listener interface to the native SDK ad's onAdOpened(...).
        /// </summary>
        void FireAdOpened();


        /// <summary>
        ///     The listener interface to the native SDK ad's onAdClosing(...).
        /// </summary>
        void FireAdClosing();


        /// <summary>
        ///     The listener interface to the native SDK ad's onAdClosed(...).
        /// </summary>
        void FireAdClosed();


        /// <summary>
        ///     The listener interface to the native SDK ad's onAdLeftApplication(...).
        /// </summary>
        void FireAdLeftApplication();
    }
}
