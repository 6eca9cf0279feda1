namespace GoogleMobileAds.Api
{
    /// A SKU-specific class that represents an in-app purchase.
    public interface IInAppPurchaseResult
    {
        /// Completes purchase flow by notifying the mediated network that the purchase has been
        /// finished and the in-app item can now be delivered.
        void FinishPurchase();

        /// Gets the purchased item's product ID.
        string ProductId { get; }
    }
}
