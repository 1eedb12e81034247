namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Indicates the gender of the user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Denotes an unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Denotes a male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Denotes a female gender.
        /// </summary>
        Female,
    }
}
