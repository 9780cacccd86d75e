namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Designates the ad types of native ads.
    /// </summary>
    public enum NativeAdType
    {   
        // Enables Custom templates.
        CustomTemplate
    }
}
