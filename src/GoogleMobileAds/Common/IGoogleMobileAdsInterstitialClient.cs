namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// An interface for communiction with the native Google mobile ads SDK's interstitial ad 
    /// format. It's made internal since it's a common interface for all different ad formats and 
    /// only used internally by the Google mobile ads Unity plugin.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an InterstitialAd.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID for the interstitial ad.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an interstitial ad.
        /// </summary>
        /// <param name="request">The request to load an interstitial ad.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns true if an interstitial ad has been successfully loaded and hasn't expired.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial ad on screen if it has been successfully loaded. It does nothing
        /// otherwise.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the currenet interstitial ad. This should be called when the interstitial ad is
        /// need to be destroyed and recreated again for another ad.
        /// </summary>
        void DestroyInterstitial();

        /// <summary>
        /// Sets in-app purchase parameters that can be used in verifying purchases. This method
        /// accepts an IInAppPurchaseListener and an android public key. The listener receives the
        /// callback when there are attempted in-app purchases. The android public key is used to
        /// securely verify purchases on the consumers device. Learn more:
        /// http://developer.android.com/google/play/billing/billing_best_practices.html
        /// 
        /// NOTE: This method has to be called before the LoadAd since ad rewiews for certain ad 
        /// formats might use this information to determine when to allow an in-app purhcase.
        /// </summary>
        /// <param name="listener">The in-app purchase listener.</param>
        /// <param name="androidPublicKey">The android public key.</param>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
