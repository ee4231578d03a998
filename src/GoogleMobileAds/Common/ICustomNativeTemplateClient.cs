using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // CustomNativeTemplateClient defines the behavior of CustomTemplateNativeAd.
    public interface ICustomNativeTemplateClient
    {
        // GetTemplateId returns the template ID of a CustomTemplateNativeAd.
        String GetTemplateId();

        // GetImageByteArray returns the image resource with the given name from
        // a CustomTemplateNativeAd, represented as a byte array.
        byte[] GetImageByteArray(string key);

        // GetAvailableAssetNames returns a list of the available asset names
        // for a CustomTemplateNativeAd.
        List<string> GetAvailableAssetNames();

        // GetText returns the text value corresponding to the given key in
        // a CustomTemplateNativeAd.
        string GetText(string key);

        // PerformClick performs a click action on a given asset of
        // a CustomTemplateNativeAd.
        void PerformClick(string assetName);

        // RecordImpression records an impression of a CustomTemplateNativeAd.
        void RecordImpression();
    }
}
