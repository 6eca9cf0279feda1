namespace GoogleMobileAds.Common
{
    using Api;

    /// <summary>
    /// Internal, so only code in this assembly can implement or call it. The expected order is
    /// create, load, check IsLoaded, show, then destroy.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an interstitialView.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns true if the ad has been loaded else false.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial ad view. This must be called after the ad has loaded.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitialView.
        /// </summary>
        void DestroyInterstitial();

        /// <summary>
        /// Sets the IInAppPurchaseListener object and AndroidPublicKey.
        /// </summary>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
