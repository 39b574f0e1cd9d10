namespace GoogleMobileAds.Api
{
    /// <summary>
    /// IsValidPurchase returning false filters out a sku. For each completed purchase,
    /// FinishPurchase must be the final step.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        // Called when an InAppPurchase has been completed.
        //
        // You must call IInAppPurchaseResult.FinishPurchase as the last step of
        // processing.
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        // Android public key for verification.
        string AndroidPublicKey { get; }

        // Verify that the given sku is valid. This optionally allows the
        // developer to filter out IAP products which the ad should not handle.
        bool IsValidPurchase(string sku);
    };
}
