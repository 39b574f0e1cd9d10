using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Defines the common interface for native custom template ad clients.
    internal interface ICustomNativeTemplateClient
    {
        // Returns the id for the template that was used to create this native custom
        // template ad.
        string GetTemplateId();

        // Returns the byte array for the given image asset.
        byte[] GetImageByteArray(string key);

        // Returns all the available assets in this native custom template ad.
        List<string> GetAvailableAssetNames();

        // Returns the string value of the given asset.
        string GetText(string key);

        // This method tells the Google Mobile Ads SDK that the user has clicked
        // on the native ad.
        void PerformClick(string assetName);

        // Records an impression for the custom native template ad.
        void RecordImpression();
    }
}
