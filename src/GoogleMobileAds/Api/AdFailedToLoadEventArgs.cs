using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Event args that include error information when an ad fails to load.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the error message corresponding to the load failure.
        /// </summary>
        public string Message { get; set; }
    }
}
