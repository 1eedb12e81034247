namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a predefined position on the screen derived from a given AdSize.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Denotes the top.
        /// </summary>
        Top,

        /// <summary>
        /// Denotes the bottom.
        /// </summary>
        Bottom,

        /// <summary>
        /// Denotes the top left.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Denotes the top right.
        /// </summary>
        TopRight,

        /// <summary>
        /// Denotes the bottom left.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Denotes the bottom right.
        /// </summary>
        BottomRight,
    }
}
