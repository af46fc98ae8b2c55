// Stand-in for the Google Mobile Ads plug-in's Android clients: no ad is ever loaded or shown.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
    internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        public AndroidBannerClient(IAdListener listener) { }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) { }
        public void ShowBannerView() { }
        public void HideBannerView() { }
        public void DestroyBannerView() { }
    }

    internal class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        public AndroidInterstitialClient(IAdListener listener) { }

        public void CreateInterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { }
        /// <summary>
        /// Always false in this stub, unlike the plug-in, which reports whether an interstitial ad
        /// has loaded.
        /// </summary>
        public bool IsLoaded() { return false; }
        public void ShowInterstitial() { }
        public void DestroyInterstitial() { }
        public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey) { }
    }
}
