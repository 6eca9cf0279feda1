namespace GoogleMobileAds.Common
{
    using Api;

    /// <summary>
    /// <see cref="IInAppPurchaseListener"/> defines a method corresponding to in app purchase events.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// Called when processing an in-app purchase request request finished.
        /// </summary>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Called to determine if the product information received from the mediated network is valid.
        /// This method is synchronous and need to return a value.
        /// </summary>
        bool FireIsValidPurchase(string sku);
    }
}
