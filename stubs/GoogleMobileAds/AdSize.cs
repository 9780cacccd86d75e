// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), so the game's scripts compile and run without it.
// This is not the package's code: a plain ad simulation with no network.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();

        private AdSize()
        {
        }
    }
}
