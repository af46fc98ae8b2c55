namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the result of the in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the ID of the purchased product.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase processing for the current in-app purchase.
        /// Only call this when using manual mode for finishing the purchase. Learn more:
        /// http://developer.android.com/google/play/billing/billing_integrate.html#billing-process
        /// </summary>
        void FinishPurchase();
    }
}
