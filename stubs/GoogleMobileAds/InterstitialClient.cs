// Stand-in for the ad service's interstitial client: the service is not rebuilt. LoadAd makes one
// ad ready, showing it prints one line, and then none is loaded.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class InterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		string adUnitId;
		bool loaded;

		public void CreateInterstitialAd(String adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowInterstitial()
		{
			if (loaded)
			{
				Console.WriteLine("interstitial ad shown: " + adUnitId);
				loaded = false;
			}
		}

		public void DestroyInterstitial()
		{
			loaded = false;
		}
	}
}
