using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Sets the gender of the user for targeting purposes.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first member, so default(Gender) and an unset value mean Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    }

    /// <summary>
    /// Sets the type of native ad to be loaded.
    /// </summary>
    public enum NativeAdType {
        CustomTemplate
    }

    /// <summary>
    /// Sets the position of the ad on the screen.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
