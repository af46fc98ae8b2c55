namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents an in-app purchase handler for the <see cref="InAppPurchaseAd"/>.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Called when the purchase has finished, with details of the purchased item.
        /// </summary>
        /// <param name="result">The purchase result</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Indicates whether a purchase should be completed.
        /// </summary>
        /// <param name="sku">The item's stock-keeping unit (SKU).</param>
        /// <returns>True if the purchase should be completed.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the base64 encoded public key for the Android app. This will be used to verify
        /// purchases. Return null if you do not plan to verify purchases. Learn more:
        /// http://developer.android.com/google/play/billing/billing_best_practices.html
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
