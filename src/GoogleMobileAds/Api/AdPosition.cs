using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Declaration order fixes each value's number, starting with Top as 0. Reordering changes any
    /// position stored as a number.
    /// </summary>
    public enum AdPosition
    {
        // Positions the banner ad at the top of the screen.
        Top,

        // Positions the banner ad at the bottom of the screen.
        Bottom,

        // Positions the banner at the top left of the screen.
        TopLeft,

        // Positions the banner at the top right of the screen.
        TopRight,

        // Positions the banner at the bottom left of the screen.
        BottomLeft,

        // Positions the banner at the bottom right of the screen.
        BottomRight
    };
}
