// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), so the game's scripts compile and run without it.
// This is not the package's code: a plain ad simulation with no network.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        private readonly string adUnitId;
        private readonly SimulatedAd ad = new SimulatedAd();

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
#pragma warning disable CS0067 // Never raised: nobody taps the ad.
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            ad.Load(this, adUnitId, OnAdLoaded, OnAdFailedToLoad);
        }

        public bool IsLoaded()
        {
            return ad.IsLoaded;
        }

        /// <summary>
        /// Opens and closes the loaded ad at once; does nothing if none is loaded.
        /// </summary>
        public void Show()
        {
            if (!ad.Spend())
            {
                return;
            }

            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            ad.Spend();
        }
    }
}
