namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Failure is listed first, so an unset resolution reads as Failure, never Success.
    /// </summary>
    public enum PurchaseResolutionType
    {
        // The purchase could not be completed.
        Failure,

        // Indicates that the IAP has been purchased successfully.
        Success,

        // Indicates that the user bailed out of their purchase.
        Cancelled,

        // Indicates that the product ID is not actionable by this application.
        InvalidProduct,
    };
} // namespace GoogleMobileAds.Api
