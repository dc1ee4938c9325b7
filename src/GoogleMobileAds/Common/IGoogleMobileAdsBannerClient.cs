// IGoogleMobileAdsBannerClient defines an interface for interacting with banner ads,
// regardless of the underlying platform.

namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// The IGoogleMobileAdsBannerClient defines the interface for interacting with a banner
    /// ad, regardless of the underlying platform.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Create a banner view with specified parameters.
        /// </summary>
        /// 
        /// <param name="adUnitId">
        /// Google AdMob ad unit ID.
        /// </param>
        /// 
        /// <param name="adSize">
        /// AdSize for the Banner.
        /// </param>
        ///
        /// <param name="position">
        /// Position at which the banner view will be placed.
        /// </param>
        void CreateBannerView(String adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Send an ad request with additional targeting information specified
        /// in `GoogleMobileAds.Api.AdRequest` object.
        /// </summary>
        /// 
        /// <param name="request">
        /// `GoogleMobileAds.Api.AdRequest` used to specify keywords and
        /// targeting information for the ad being loaded.
        /// </param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Displays a banner view on screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides a banner view from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys an existing banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
