namespace GoogleMobileAds.Common
{
    using Api;

    /// <summary>
    /// An abstraction of the AdMob Unity plugin used for banner ads.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a banner view.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner ad view on the screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Removes the banner ad view from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the bannerView.
        /// </summary>
        void DestroyBannerView();
    }
}
