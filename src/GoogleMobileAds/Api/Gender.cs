namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender constants that can be used when targeting an AdRequest.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, which is also the value of an unset field.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
