using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines the common interface for banner clients.
    internal interface IBannerClient
    {
        // The event handler for recieving ad loaded events.
        event EventHandler<EventArgs> OnAdLoaded;

        // The event handler for recieving ad failed to load events.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // The event handler for recieving ad opened events.
        event EventHandler<EventArgs> OnAdOpening;

        // The event handler for recieving ad closed events.
        event EventHandler<EventArgs> OnAdClosed;

        // The event handler for recieving ad left application events.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view form an adUnitId and a banner size at a position on the screen.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad to a BannerView object.
        void LoadAd(AdRequest request);

        // Shows the BannerView object.
        void ShowBannerView();

        // Hides the BannerView object.
        void HideBannerView();

        // Destroys the BannerView object.
        void DestroyBannerView();
    }
}
