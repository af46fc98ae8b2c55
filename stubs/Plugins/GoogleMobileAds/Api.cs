// Stand-in for the Google Mobile Ads plug-in's AdSize and AdRequest: no game code calls the ads.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
