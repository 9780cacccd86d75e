// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), so the game's scripts compile and run without it.
// This is not the package's code: a plain ad simulation with no network.
using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// What a rewarded ad grants once it has been watched.
    /// </summary>
    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
