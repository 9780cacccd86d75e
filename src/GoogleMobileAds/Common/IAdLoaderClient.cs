using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{

    // This interface is required for Mono bridge inheritance to work correctly.
    public interface IAdLoaderClient
    {
        // Initiates a request to load an ad.
        void LoadAd(AdRequest request);

        /// Called when an ad request failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        /// <summary>
        /// Raised with the loaded ad when a custom native template request succeeds.
        /// </summary>
        event EventHandler<CustomNativeEventArgs>   OnCustomNativeTemplateAdLoaded;
    }
}
