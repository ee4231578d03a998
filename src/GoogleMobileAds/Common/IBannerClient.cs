using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // BannerClient defines the behavior of BannerAd implementations.
    public interface IBannerClient
    {
        // AdLoaded is called when an ad request has successfully loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // AdFailedToLoad is called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // AdOpened is called when an ad is opened in full screen mode.
        event EventHandler<EventArgs> OnAdOpening;

        // AdClosed is called when an ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // AdLeftApplication is called when the user  has left the app.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // CreateBannerView creates a banner view at a given screen position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // CreateBannerView creates a banner view at the given coordinates.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // LoadAd loads an ad.
        void LoadAd(AdRequest request);

        // ShowBannerView displays the banner view on the screen.
        void ShowBannerView();

        // HideBannerView hides the banner view from the screen.
        void HideBannerView();

        // DestroyBannerView destroys an ad.
        void DestroyBannerView();
    }
}
