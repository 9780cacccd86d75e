using System;

namespace GoogleMobileAds.Api
{

    /// <summary>
    /// Enum used to designate where the ad will display on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Screen anchor for the ad: an edge, a corner or the center.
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
