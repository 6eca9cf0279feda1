namespace GoogleMobileAds.Api
{
    /// An in app pruchase handler.
    public interface IInAppPurchaseHandler
    {
        /// Called when processing an in-app purchase request finished.
        /// <param name="result">In-App Purchase result.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// Checks if the product information received from the mediated network is valid.
        /// Returns true if the InAppPurchaseResult is valid, else false.
        /// <param name="sku">The item SKU.</param>
        bool IsValidPurchase(string sku);

        /// Gets the android app's public key.
        string AndroidPublicKey { get; }
    }
}
