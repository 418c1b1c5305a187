#region

using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// CreateInterstitialAd comes first; check IsLoaded before ShowInterstitial, since only a
    /// loaded ad is ready, and DestroyInterstitial ends the ad.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        ///     Creates an interstitial ad.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        ///     Loads an ad with the provided ad request.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        ///     IsLoaded returns whether an interstitial has been loaded, meaning that we're ready to show it.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        ///     Shows the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        ///     Destroys the interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
