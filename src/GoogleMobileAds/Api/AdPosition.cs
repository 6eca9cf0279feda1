namespace GoogleMobileAds.Api
{
    /**
     * \addtogroup api
     * @{
     */

    /// \brief Position on the screen where a banner ad will be placed.
    public enum AdPosition
    {
        /// A banner positioned to the top of the screen in the center.
        Top,
        /// A banner positioned to the bottom of the screen in the center.
        Bottom,
        /// A banner positioned to the top of the screen on the left.
        TopLeft,
        /// A banner positioned to the top of the screen on the right.
        TopRight,
        /// A banner positioned to the bottom of the screen on the left.
        BottomLeft,
        /// A banner positioned to the bottom of the screen on the right.
        BottomRight
    }

    /** @} */
}
