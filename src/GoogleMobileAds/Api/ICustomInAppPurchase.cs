namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Every purchase callback needs its own RecordResolution call, including repeats.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        // Gets the product ID associated with this purchase.
        string ProductId { get; }

        // Records this purchase's resolution. This must be called
        // once for every purchase callback received.
        void RecordResolution(PurchaseResolutionType resolution);
    };
}
