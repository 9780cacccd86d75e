// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), so the game's scripts compile and run without it.
// This is not the package's code: a plain ad simulation with no network.
using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Load state shared by the ads: whether one is ready to show.
    /// Not a base class, because a public ad class cannot derive from an internal one.
    /// </summary>
    internal sealed class SimulatedAd
    {
        private bool loaded;

        public bool IsLoaded
        {
            get { return loaded; }
        }

        /// <summary>
        /// Loads an ad when the unit id is not empty, then raises onLoaded or onFailed for the sender.
        /// The flag is set first, so handlers can show the ad right away.
        /// </summary>
        public void Load(object sender, string adUnitId, EventHandler<EventArgs> onLoaded, EventHandler<AdFailedToLoadEventArgs> onFailed)
        {
            loaded = !string.IsNullOrEmpty(adUnitId);

            if (loaded)
            {
                onLoaded?.Invoke(sender, EventArgs.Empty);
            }
            else
            {
                onFailed?.Invoke(sender, new AdFailedToLoadEventArgs { Message = "The ad unit id is empty." });
            }
        }

        /// <summary>
        /// Spends the loaded ad. Returns false if there was none to show.
        /// </summary>
        public bool Spend()
        {
            bool wasLoaded = loaded;
            loaded = false;
            return wasLoaded;
        }
    }
}
