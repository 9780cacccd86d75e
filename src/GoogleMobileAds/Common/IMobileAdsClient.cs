namespace GoogleMobileAds.Common
{
    using Api;

    // This interface is required for Mono bridge inheritance to work correctly.
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Hands the app identifier to the platform ad SDK before any ad requests are made.
        /// </summary>
        void Initialize(string appId);

        /// <summary>
        /// Sets the app's audio volume.
        /// </summary>
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Sets a value indicating whether all audio should be muted for the app's ad plays.
        /// </summary>
        void SetApplicationMuted(bool muted);

        /// <summary>
        /// Sets a value indicating whether the app pauses on background.
        /// </summary>
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
