using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform side of the native ad loader. Results arrive through the two events rather than as
    /// return values.
    /// </summary>
    interface IAdLoaderClient
    {
        /// <summary>
        /// The ad loader's OnAdFailedToLoad event handler.
        /// </summary>
        event System.EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// The custom native template loaded event handler.
        /// </summary>
        event System.EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads the ad on the ad loader.
        /// </summary>
        /// <param name="request">Request.</param>
        void LoadAd(AdRequest request);
    }
}
