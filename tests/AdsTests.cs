using UnityEngine;
using Xunit;

// RewardBasedVideoAd.Instance is shared by every GoogleAds: all rewarded cases share one test.
public class AdsTests
{
    [Fact]
    public void AShownAdGrantsALifeAndAFailedOneNone()
    {
        TestScene s = new TestScene();
        GoogleAds ads = s.Add<GoogleAds>("Ads");
        s.Activate();
        Host.RunFrame(0.1f);
        ads.RequestInterstitial(); // loaded in level 0: shown at once
        Assert.Equal(1, s.game.leftLives);
        Assert.Equal("You have been rewarded with 1 more life!", s.gui.txtGlobalMessage.text);
        ads.RequestRewardedAds();
        ads.ShowRewardedAds();
        Assert.Equal(2, s.game.leftLives);
        ads.ShowRewardedAds(); // both spent
        Assert.Equal(2, s.game.leftLives);

        // a new GoogleAds in place of a destroyed one: the shared video rewards once
        Object.Destroy(ads.gameObject);
        Host.RunFrame(0.1f);
        ads = s.Add<GoogleAds>("Ads");
        Host.RunFrame(0.1f);
        ads.RequestRewardedAds();
        ads.ShowRewardedAds();
        Assert.Equal(3, s.game.leftLives);

        BotType kept = Constants.BOT_TYPE;
        try
        {
            Constants.BOT_TYPE = (BotType)99;
            ads.RequestInterstitial();
            ads.RequestRewardedAds();
            ads.ShowRewardedAds();
            Assert.Equal(3, s.game.leftLives);
        }
        finally
        {
            Constants.BOT_TYPE = kept;
        }
    }
}
