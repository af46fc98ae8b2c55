using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender of the user targeted by an ad request.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is first, so it is the default (0) value.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
