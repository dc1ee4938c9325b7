// AdPosition.cs contains the AdPosition enumeration. This specifies a screen
// position for ad banners.

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the screen positions ad banners can be placed at.
    /// </summary>
    public enum AdPosition
    {
        /// <summary> Places ad banners at a top, horizontally centered position. </summary> 
        Top = 0,

        /// <summary> Places ad banners at a horizontally centered, bottom position.  
        /// </summary>  
        Bottom = 1,

        /// <summary> Places ad banners to the top left of the screen. </summary>
        TopLeft = 2,

        /// <summary> Places ad banners to the top right of the screen. </summary>
        TopRight = 3,

        /// <summary> Places ad banners to the bottom left of the screen. </summary> 
        BottomLeft = 4,

        /// <summary> Places ad banners to the bottom right of the screen. </summary> 
        BottomRight = 5
    };
}
