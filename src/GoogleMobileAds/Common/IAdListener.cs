namespace GoogleMobileAds.Common
{
    /// <summary>
    /// An interface for listening to ad events and firing corresponding C# events. It's made
    /// internal since it's a common interface for all different ad formats and only used internally
    /// by the Google mobile ads Unity plugin.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when the ad request is successful and the ad's resources are loaded successfully.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when the ad request fails.
        /// </summary>
        /// <param name="message">Error reason for the ad request failure.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opens an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when an ad removes an overlay that covers the screen.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when the overlay that covered the screen has been closed.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when the user is about to leave the application because of clicking on an ad.
        /// </summary>
        void FireAdLeftApplication();
    }
}
