using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Lives on "_gm": loads one interstitial when the scene starts; click_level shows it through
/// OnMouseUp.
/// </summary>
public class GoogleAdmob : MonoBehaviour {
	public string adUnitId = "interstitial";
	IGoogleMobileAdsInterstitialClient interstitial;

	void Start () {
		interstitial = new InterstitialClient ();
		interstitial.CreateInterstitialAd (adUnitId);
		interstitial.LoadAd (new AdRequest ());
	}

	public void OnMouseUp () {
		if (interstitial.IsLoaded ()) {
			interstitial.ShowInterstitial ();
		}
	}
}
