using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines a consistent interface for various ad network implementations of
    /// GoogleMobileAds banner API.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a new banner based view.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad with targeting options supplied in the AdRequest.
        /// </summary>
        /// <param name="request"></param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner based view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner based view from being displayed.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner based view.
        /// </summary>
        void DestroyBannerView();
    }
}
