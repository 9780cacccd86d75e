/*
 * Wraps the Google Mobile Ads plugin for rewarded videos, interstitials and a banner, choosing app
 * and ad unit identifiers from Constants.BOT_TYPE. Start initializes the SDK and attaches handlers
 * to the shared rewarded-video instance, and OnDestroy detaches them. Other code calls
 * RequestRewardedAds or RequestInterstitial to load ads, then ShowRewardedAds or
 * ShowInterstitialAd to display them. A finished rewarded video reports to the GUI manager through
 * HandleOnAdRewarded, while a shown interstitial adds one life directly. If no rewarded video is
 * loaded, an interstitial is tried instead.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class GoogleAds : MonoBehaviour
{
    /// <summary>
    /// The banner is created and replaced by RequestBanner and stays null until the first request.
    /// </summary>
    private BannerView bannerView;
    /// <summary>
    /// Null until RequestInterstitial runs; each later request destroys the previous ad before
    /// replacing it.
    /// </summary>
    private InterstitialAd interstitial;
    /// <summary>
    /// Holds the plugin's single RewardBasedVideoAd instance, set in Start.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideoAd;

    void Start()
    {
        string appId = string.Empty;

        // Each bot type maps to its own app id, except Dino, which uses the Clown id. An unmatched
        // type leaves appId at string.Empty.
        switch (Constants.BOT_TYPE)
        {
            case BotType.Clown:
                appId = "YOUR_ADMOB_APP_ID_CLOWN";
                break;
            case BotType.Maid:
                appId = "YOUR_ADMOB_APP_ID_MAID";
                break;
            case BotType.Dino:
                appId = "YOUR_ADMOB_APP_ID_CLOWN";
                break;
            case BotType.Reeper:
                appId = "YOUR_ADMOB_APP_ID_REEPER";
                break;
            default:
                break;
        }

        // Initialize the Google Mobile Ads SDK.
        MobileAds.Initialize(appId);

        // Start must run before RequestRewardedAds or ShowRewardedAds, since both read this field.
        rewardBasedVideoAd = RewardBasedVideoAd.Instance;

        // Rewarded Ads Subscriptions
        rewardBasedVideoAd.OnAdRewarded += this.HandleOnAdRewarded;
        rewardBasedVideoAd.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        rewardBasedVideoAd.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideoAd.OnAdOpening += this.HandleRewardBasedVideoOpened;
        rewardBasedVideoAd.OnAdStarted += this.HandleRewardBasedVideoStarted;
        rewardBasedVideoAd.OnAdClosed += this.HandleRewardBasedVideoClosed;
        rewardBasedVideoAd.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
    }

    void OnDestroy()
    {
        // The rewarded video outlives this object: release its handlers with it
        RewardBasedVideoAd.Instance.OnAdRewarded -= this.HandleOnAdRewarded;
        RewardBasedVideoAd.Instance.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
        RewardBasedVideoAd.Instance.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
        RewardBasedVideoAd.Instance.OnAdOpening -= this.HandleRewardBasedVideoOpened;
        RewardBasedVideoAd.Instance.OnAdStarted -= this.HandleRewardBasedVideoStarted;
        RewardBasedVideoAd.Instance.OnAdClosed -= this.HandleRewardBasedVideoClosed;
        RewardBasedVideoAd.Instance.OnAdLeavingApplication -= this.HandleRewardBasedVideoLeftApplication;
    }

    /// <summary>
    /// Builds a request with no targeting options. Only RequestBanner calls it; the other loaders
    /// build the same request inline.
    /// </summary>
    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder().Build();
    }

    /// <summary>
    /// Public entry point for UI code that delegates to ShowRewardBasedAdd, which may fall back to
    /// an interstitial.
    /// </summary>
    public void ShowRewardedAds()
    {
        ShowRewardBasedAdd();
    }

    /// <summary>
    /// Loading is asynchronous: the result arrives through HandleRewardBasedVideoLoaded or
    /// HandleRewardBasedVideoFailedToLoad. ShowRewardedAds plays the video only once IsLoaded
    /// reports true.
    /// </summary>
    public void RequestRewardedAds()
    {
        string adUnitId = string.Empty;

        switch (Constants.BOT_TYPE)
        {
            case BotType.Clown:
                adUnitId = "YOUR_REWARDED_AD_UNIT_ID_CLOWN";
                break;
            case BotType.Maid:
                adUnitId = "YOUR_REWARDED_AD_UNIT_ID_MAID";
                break;
            case BotType.Dino:
                adUnitId = "YOUR_REWARDED_AD_UNIT_ID_CLOWN";
                break;
            case BotType.Reeper:
                adUnitId = "YOUR_REWARDED_AD_UNIT_ID_REEPER";
                break;
            default:
                break;
        }

        // The unit id follows the same per-bot mapping as Start, with Dino again sharing the Clown
        // value.
        rewardBasedVideoAd.LoadAd(new AdRequest.Builder().Build(), adUnitId);
    }

    /// <summary>
    /// When no video is ready, the player gets an interstitial and its extra life instead, and an
    /// error is logged.
    /// </summary>
    private void ShowRewardBasedAdd()
    {
        if (this.rewardBasedVideoAd.IsLoaded())
        {
            rewardBasedVideoAd.Show();
        }
        else
        {
            // ShowInterstitialAd dereferences interstitial, so this fallback expects
            // RequestInterstitial to have been called earlier.
            ShowInterstitialAd();
            Debug.LogError("rewarded video is not loaded yet");
        }
    }

    /// <summary>
    /// Every bot type maps to the same banner unit id here.
    /// </summary>
    private void RequestBanner()
    {
        string adUnitId = string.Empty;

        switch (Constants.BOT_TYPE)
        {
            case BotType.Clown:
                adUnitId = "YOUR_BANNER_AD_UNIT_ID";
                break;
            case BotType.Maid:
                adUnitId = "YOUR_BANNER_AD_UNIT_ID";
                break;
            case BotType.Dino:
                adUnitId = "YOUR_BANNER_AD_UNIT_ID";
                break;
            case BotType.Reeper:
                adUnitId = "YOUR_BANNER_AD_UNIT_ID";
                break;
            default:
                break;
        }

        // Destroying the previous banner before creating a new one keeps only one banner alive
        // when this method is called repeatedly.
        if (bannerView != null)
        {
            bannerView.Destroy();
        }

        // Create a smart banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);

        // Register for ad events.
        bannerView.OnAdLoaded += this.HandleAdLoaded;
        // The banner handlers only log; loading a banner changes no game state.
        bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        bannerView.OnAdOpening += this.HandleAdOpened;
        bannerView.OnAdClosed += this.HandleAdClosed;
        bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;


        // Load a banner ad.
        bannerView.LoadAd(CreateAdRequest());
    }

    /// <summary>
    /// Replaces any existing interstitial with a fresh one and starts loading it.
    /// HandleInterstitialLoaded then shows it at once if the loaded level index is 0.
    /// </summary>
    public void RequestInterstitial()
    {
        string adUnitId = string.Empty;

        switch (Constants.BOT_TYPE)
        {
            case BotType.Clown:
                adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID_CLOWN";
                break;
            case BotType.Maid:
                adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID_MAID";
                break;
            case BotType.Dino:
                adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID_CLOWN";
                break;
            case BotType.Reeper:
                adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID_REEPER";
                break;
            default:
                break;
        }

        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        // Create an interstitial.
        interstitial = new InterstitialAd(adUnitId);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        interstitial.OnAdOpening += this.HandleInterstitialOpened;
        // Called when the ad is closed.
        interstitial.OnAdClosed += this.HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        // Load the interstitial.
        interstitial.LoadAd(request);
    }

    /// <summary>
    /// The life is added only when an ad is actually shown. If nothing is loaded, the method just
    /// prints a message and grants nothing.
    /// </summary>
    public void ShowInterstitialAd()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            GameManager.instance.leftLives += 1;

            // The life is still granted when no GUIManager exists; only the on-screen message is
            // skipped.
            if(GUIManager.instance != null)
            {
                GUIManager.instance.DisplayGlobalMessage("You have been rewarded with 1 more life!");
            }
        }
        else
        {
            print("Interstitial is not ready yet");
        }
    }

    #region Banner callback handlers

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        print("HandleAdLoaded event received");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);

    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }
    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        // In level index 0 the ad is shown as soon as it loads, which also grants the extra life
        // through ShowInterstitialAd. In other levels it waits for an explicit ShowInterstitialAd
        // call.
        if(Application.loadedLevel == 0) {
            ShowInterstitialAd();
        }
        print("HandleInterstitialLoaded event received");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, System.EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, System.EventArgs args)
    {
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }

    /// <summary>
    /// The rewarded-video handlers below only log; the reward itself is handled by
    /// HandleOnAdRewarded.
    /// </summary>
    public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, System.EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, System.EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, System.EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }
    #endregion
    /// <summary>
    /// Raised by the plugin when the user earns the reward. The reward amount and type are ignored,
    /// and the GUI manager is told that the video was watched.
    /// </summary>
    private void HandleOnAdRewarded(object sender, Reward reward)
    {
        GameManager.instance.guiManager.RewardedVideoWatched();
    }
}
