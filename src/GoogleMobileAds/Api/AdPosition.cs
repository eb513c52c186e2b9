#region


#endregion

namespace GoogleMobileAds.Api
{
    /// <summary>
    ///     Specifies the banner's position on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        ///     Banner is positioned at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        ///     Banner is positioned at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        ///     Banner is positioned at the upper left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        ///     Banner is positioned at the upper right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        ///     Banner is positioned at the lower left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        ///     Banner is positioned at the lower rigth of the screen.
        /// </summary>
        BottomRight
    }
}
