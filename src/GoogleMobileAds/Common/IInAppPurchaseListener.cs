namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// An interface for listening to in-app purchase events and firing corresponding C# events.
    /// It's made internal since it's a common interface for all different ad formats that return
    /// in-app purchase results and only used internally by the Google mobile ads Unity plugin.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// Called when the purchase is completed.
        /// </summary>
        /// <param name="result">The purchase result.</param>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Indicates whether a purchase should be completed.
        /// </summary>
        /// <param name="sku">The item's stock-keeping unit (SKU).</param>
        /// <returns>True if the purchase should be completed.</returns>
        bool FireIsValidPurchase(string sku);
    }
}
