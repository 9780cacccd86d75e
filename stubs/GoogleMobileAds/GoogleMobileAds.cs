// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), so the game's scripts compile and
// run without it. This is not the package's code: a plain ad service with no network. An ad with
// an ad unit id loads at once; an empty id fails to load. Showing opens the ad, rewards a rewarded
// video, closes it, and the ad is spent.
using System;

namespace GoogleMobileAds.Api
{
    public class MobileAds
    {
        /// <summary>
        /// There is no SDK to start.
        /// </summary>
        public static void Initialize(string appId)
        {
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class Reward : EventArgs
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The stand-in's own base of the ads (not SDK API): their load state and shared events.
    /// OnAdLeavingApplication is never raised, as nobody taps an ad.
    /// </summary>
    public abstract class SimulatedAd
    {
        private bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// The flag is set before the events, so a handler can show the ad at once.
        /// </summary>
        protected void Load(string adUnitId)
        {
            loaded = !string.IsNullOrEmpty(adUnitId);
            if (loaded)
            {
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "The ad unit id is empty." });
            }
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Opens and closes the loaded ad, watched in between; nothing happens when none is loaded.
        /// </summary>
        protected void Show(Action watched)
        {
            if (!loaded)
            {
                return;
            }
            loaded = false;
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            watched?.Invoke();
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            loaded = false;
        }
    }

    public class BannerView : SimulatedAd
    {
        private readonly string adUnitId;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Load(adUnitId);
        }
    }

    public class InterstitialAd : SimulatedAd
    {
        private readonly string adUnitId;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Load(adUnitId);
        }

        public void Show()
        {
            Show(null);
        }
    }

    public class RewardBasedVideoAd : SimulatedAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            Load(adUnitId);
        }

        /// <summary>
        /// The video plays to its end and rewards.
        /// </summary>
        public void Show()
        {
            Show(() =>
            {
                OnAdStarted?.Invoke(this, EventArgs.Empty);
                OnAdRewarded?.Invoke(this, new Reward());
            });
        }
    }
}
