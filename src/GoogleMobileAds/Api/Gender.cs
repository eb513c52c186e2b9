namespace GoogleMobileAds.Api
{
    /// <summary>
    ///     Specifies gender class constants that can be passed to an request.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        ///     Unknown gender class constant.
        /// </summary>
        Unknown,

        /// <summary>
        ///     Male gender class constant.
        /// </summary>
        Male,

        /// <summary>
        ///     Female gender class constant.
        /// </summary>
        Female
    }
}
