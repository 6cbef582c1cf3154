using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad Position - Position where the banner will be positioned on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Screen anchor for a banner. The names give edge and corner placement, and Center centres
        /// the banner.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
