using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Defines a consistent interface for various ad network implementations of
    /// GoogleMobileAds interstitial API.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates a new interstitial based view.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an ad with targeting options supplied in the AdRequest.
        /// </summary>
        /// <param name="request"></param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Checks if interstitial ad is loaded.
        /// </summary>
        /// <returns>true if interstitial ad is loaded</returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial based view.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial based view.
        /// </summary>
        void DestroyInterstitial();
    }
}
