namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A purchase may arrive again after it was resolved. It still needs a fresh RecordResolution
    /// each time.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        // Handles an IAP request.
        //
        // This will be called once for each ad request that requires a custom
        // in-app purchase to be handled, and may be called any number of times
        // with the same purchase. You must call purchase.RecordResolution with
        // the purchase result each time this method is called.
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
