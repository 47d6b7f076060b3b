namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;
    /// <summary>
    /// This interface encapsulates all methods common to every AdLoaderClient bridge.
    /// </summary>
    internal interface IAdLoaderClient {
        /// <summary>
        /// LoadAd returns nothing, so a load result arrives only through one of these two events.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads the ad.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
