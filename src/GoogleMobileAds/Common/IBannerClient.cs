using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface IBannerClient
    {
        /// <summary>
        /// The banner's OnAdLoaded event handler.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// The banner's OnAdFailedToLoad event handler.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// The event that is raised when an ad is opening.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// The event that is raised when an ad is closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// The event that is raised when a user leaves the application through an ad.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates the view with a fixed unit, size and position. LoadAd then requests content for
        /// it.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        /// <summary>
        /// Show and hide keep the view, while destroy releases it.
        /// </summary>
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}
