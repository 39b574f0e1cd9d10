using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines the common interface for ad loader clients.
    internal interface IAdLoaderClient
    {
        // The event handler for recieving failed ad events.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // The event handler for recieving custom native template ad events.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Loads an ad to an AdLoader object.
        void LoadAd(AdRequest request);
    };
}
