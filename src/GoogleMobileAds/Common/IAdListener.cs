namespace GoogleMobileAds.Common
{
    /// <summary>
    /// An interface that represents methods corresponding to events in Google mobile ads Android
    /// banner and interstitial ads plugins.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad is loaded.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an Ad failed to load.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad is shown.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when ad is closing.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when the ad is closed.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad click opens an app outside of the current one.
        /// </summary>
        void FireAdLeftApplication();
    }
}
