namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This corresponds to the Android position constants inside AdView.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Constant representing an ad anchored to the top. Same as TopLeft.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Constant representing an ad anchored to the bottom. Same as
        /// BottomLeft.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Constant representing an ad anchored to the top-left.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Constant representing an ad anchored to the top-right.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Constant representing an ad anchored to the bottom-left.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Constant representing an ad anchored to the bottom-right.
        /// </summary>
        BottomRight = 5,

        /// <summary>
        /// Constant representing an ad anchored the center.
        /// </summary>
        Center = 6,
    }
}
