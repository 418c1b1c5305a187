#region

using GoogleMobileAds.Api;

#endregion

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Contract for one banner view: CreateBannerView comes before LoadAd, Show or Hide, and after
    /// DestroyBannerView the view must be created again.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        ///     Creates a banner view with the specified parameters.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);


        /// <summary>
        ///     Loads an ad with the provided ad request.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        ///     Shows the banner view on the screen.
        /// </summary>
        void ShowBannerView();


        /// <summary>
        ///     Hides the Banner View from the screen.
        /// </summary>
        void HideBannerView();


        /// <summary>
        ///     Destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
