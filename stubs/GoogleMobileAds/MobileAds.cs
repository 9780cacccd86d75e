// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), so the game's scripts compile and run without it.
// This is not the package's code: a plain ad simulation with no network.
namespace GoogleMobileAds.Api
{
    public class MobileAds
    {
        /// <summary>
        /// App id given to the last Initialize call.
        /// </summary>
        internal static string AppId { get; private set; }

        /// <summary>
        /// Records the app id; there is no SDK to start.
        /// </summary>
        public static void Initialize(string appId)
        {
            AppId = appId;
        }
    }
}
