namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Handles all of the ad's events that are fired and exposes operations necessary for
    /// the consumer to let the ad listener fire events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// The ad loaded event.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// The ad failed to load event.
        /// </summary>
        /// <param name="message">The message.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// The ad was opened event.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// The ad closing event.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// The ad closed event.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// The ad left application event.
        /// </summary>
        void FireAdLeftApplication();
    }
}
