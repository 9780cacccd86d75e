// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), so the game's scripts compile and run without it.
// This is not the package's code: a plain ad simulation with no network.
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An ad request; it carries no targeting.
    /// </summary>
    public class AdRequest
    {
        private AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
