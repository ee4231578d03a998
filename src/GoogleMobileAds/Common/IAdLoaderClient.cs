using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // AdLoaderClient defines the behavior of objects that load native ads.
    public interface IAdLoaderClient
    {
        // AdFailedToLoad is called when the ad request failed.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // CustomNativeTemplateAdLoaded is called when a CustomTemplateNativeAd has loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Loads a native ad.
        void LoadAd(AdRequest request);
    }
}
