// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), so the game's scripts compile and run without it.
// This is not the package's code: a plain ad simulation with no network.
using System;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        private readonly string adUnitId;
        private readonly SimulatedAd ad = new SimulatedAd();

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
#pragma warning disable CS0067 // Never raised: nobody taps the banner.
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            ad.Load(this, adUnitId, OnAdLoaded, OnAdFailedToLoad);
        }

        public void Destroy()
        {
            ad.Spend();
        }
    }
}
