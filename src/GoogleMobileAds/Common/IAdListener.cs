// Defines the IAdListener interface used to receive ad loader messages.

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The IAdListener interface should be implemented by a class that is
    /// returned as a result of a cross platform call. The callbacks will
    /// handle ad loader events such as starting and finishing loading an ad,
    /// and handling click events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// The callback for when an ad has been successfully loaded.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// The callback for when there was an error loading an ad.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// The callback for when the ad opens an overlay that covers the
        /// screen after being clicked.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// The callback for when the ad is about to close and return to the
        /// app.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// The callback for when the ad closes the overlay returning to the
        /// application.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// The callback for when a click will launch an external application
        /// (such as the market).
        /// </summary>
        void FireAdLeftApplication();
    }
}
