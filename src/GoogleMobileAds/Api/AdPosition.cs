using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions possible for a <see cref="BannerView"/>.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The members get implicit values 0 to 5, so reordering them changes the stored numbers.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
