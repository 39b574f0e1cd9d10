namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Unknown is listed first, so it is the default value.
    /// </summary>
    public enum Gender
    {
        // Gender is unknown.
        Unknown,

        // Gender is male.
        Male,

        // Gender is female.
        Female
    };
}
