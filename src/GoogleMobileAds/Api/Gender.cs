using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender - property to indicate the gender where the ad will be targeted.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first member, so it is the default value of the enum.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
