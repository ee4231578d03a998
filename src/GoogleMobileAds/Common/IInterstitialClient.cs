using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // InterstitialClient defines the behavior of InterstitialAd implementations.
    public interface IInterstitialClient
    {
        // AdLoaded is called when an ad request has successfully loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // AdFailedToLoad is called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // AdOpened is called when the interstitial ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // AdClosed is called when the interstitial ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // AdLeftApplication is called when the user has left the app.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // CreateInterstitialAd creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // LoadAd loads an interstitial ad.
        void LoadAd(AdRequest request);

        // IsLoaded returns true if the interstitial ad has loaded.
        bool IsLoaded();

        // ShowInterstitial shows the interstitial ad on the screen.
        void ShowInterstitial();

        // DestroyInterstitial destroys the interstitial ad.
        void DestroyInterstitial();
    }
}
