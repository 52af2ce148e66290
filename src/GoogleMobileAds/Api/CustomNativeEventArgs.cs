using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Event received when a custom native ad is loaded.
    /// </summary>
    public class CustomNativeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the native custom ad.
        /// </summary>
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
