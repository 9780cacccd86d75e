// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), so the game's scripts compile and run without it.
// This is not the package's code: a plain ad simulation with no network.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        private readonly SimulatedAd ad = new SimulatedAd();

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<Reward> OnAdRewarded;
#pragma warning disable CS0067 // Never raised: nobody taps the ad.
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore CS0067

        private RewardBasedVideoAd()
        {
        }

        public void LoadAd(AdRequest request, string adUnitId)
        {
            ad.Load(this, adUnitId, OnAdLoaded, OnAdFailedToLoad);
        }

        public bool IsLoaded()
        {
            return ad.IsLoaded;
        }

        /// <summary>
        /// Plays the loaded video to the end and grants one life; does nothing if none is loaded.
        /// </summary>
        public void Show()
        {
            if (!ad.Spend())
            {
                return;
            }

            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "life", Amount = 1 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
