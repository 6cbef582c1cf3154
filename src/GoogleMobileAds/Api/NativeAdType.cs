using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad type. Currently only custom native template is supported
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The only member, so the default value of the enum is CustomTemplate.
        /// </summary>
        CustomTemplate,
    }
}
