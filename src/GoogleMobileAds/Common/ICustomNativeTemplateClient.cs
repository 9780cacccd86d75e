namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;
    using Api;
    /// <summary>
    /// Platform bridge for a custom native template ad. Image and text assets are read by name, and
    /// GetAvailableAssetNames lists the valid names.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {

      /// <summary>
      /// Identifies which custom template produced this ad.
      /// </summary>
      string GetTemplateId();
      /// <summary>
      /// Returns the byte representation of an image asset.
      /// </summary>
      /// <returns>The image asset as a byte array.</returns>
      /// <param name="key">The corresponding asset name for this image.</param>
      byte[] GetImageByteArray(string key);

      /// <summary>
      /// Returns the available asset names in the ad.
      /// </summary>
      /// <returns>The available asset names in the ad.</returns>
      List<string> GetAvailableAssetNames();

      /// <summary>
      /// Returns the string value of a text asset.
      /// </summary>
      /// <returns>The text stored in a text asset.</returns>
      /// <param name="key">Name of the asset.</param>
      string GetText(string key);

      /// <summary>
      /// Informs the Google Mobile Ads SDK that a click has occurred within
      /// this ad. This should be called instead of using the native form's 
      /// click handling.
      /// </summary>
      /// <param name="assetName">The name of the asset clicked.</param>
      void PerformClick(string assetName);

      /// <summary>
      /// Informs the Google Mobile Ads SDK that an impression has recorded. This
      /// ad represented by this object will automatically track impressions when 
      /// displayed on the screen. Ensure only use this if you disable impression 
      /// tracking.
      /// </summary>
      void RecordImpression();
  }
}
