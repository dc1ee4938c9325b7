// IGoogleMobileAdsInterstitialClient defines an interface for interacting with interstitial
// ads, regardless of the underlying platform.

namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// The IGoogleMobileAdsInterstitialClient defines an interface for interacting with
    /// interstitial ads, regardless of the underlying platform.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Create a client side interstitial ad with specified parameters.
        /// </summary>
        /// 
        /// <param name="adUnitId">
        /// The Google AdMob ad unit ID.
        /// </param>
        void CreateInterstitialAd(String adUnitId);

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
        /// Returns true if the ad has properly loaded and is ready to be
        /// displayed.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Presents the previously loaded interstitial ad to the user.
        /// This method has no effect if there is no interstitial ad
        /// already successfully loaded.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys an existing interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
