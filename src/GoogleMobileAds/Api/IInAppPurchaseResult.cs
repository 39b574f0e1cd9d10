namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Call FinishPurchase only after the purchase is consumed and recorded.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        // Gets the product ID associated with this purchase.
        string ProductId { get; }

        // Call when the purchase has been consumed and recorded.
        void FinishPurchase();
    };
}
