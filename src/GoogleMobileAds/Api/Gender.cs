namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender information used for targeting.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Because Unknown is listed first, it is the default value 0 of any Gender field.
        /// </summary>
        Unknown, // Used to clear previous gender setting.
        Male,
        Female
    }
}
