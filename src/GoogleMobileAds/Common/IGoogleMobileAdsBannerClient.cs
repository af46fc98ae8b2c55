namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// An interface for communiction with the native Google mobile ads SDK's banner ad formats.
    /// It's made internal since it's a common interface for all different ad formats and only
    /// used internally by the Google mobile ads Unity plugin.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a BannerView for the given ad unit ID, ad size and position on the screen.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID for the banner ad.</param>
        /// <param name="adSize">The size of the banner ad.</param>
        /// <param name="position">The position of the banner ad on screen.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad on a BannerView.
        /// </summary>
        /// <param name="request">A request to load the BannerView.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Makes a BannerView visible. It should be called to show a new banner. BannerViews are
        /// hidden by default.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the BannerView from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the current BannerView. This should be called when the BannerView need to be
        /// destroyed and recreated again for another ad.
        /// </summary>
        void DestroyBannerView();
    }
}
