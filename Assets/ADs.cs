/*
 * Shows a bottom banner ad while this component exists, and an interstitial ad that other code
 * requests by setting PlayerPrefs flags. Update checks the GameOverAd, LevelClearAd and PauseAd
 * flags each frame. If a flag is set and the interstitial has loaded, it shows the ad.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class ADs : MonoBehaviour {

	private InterstitialAd interstitial;
	private BannerView bannerView;

	void Start () {
		string adUnitId = "ca-app-pub-0000000000000000/BANNER_AD_UNIT_ID";
		bannerView = new BannerView (adUnitId, AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
		showInterAd ();
		PlayerPrefs.SetInt ("StartupAd", 1);
	
	}
	void showInterAd(){
		interstitial = new InterstitialAd ("ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID");
		// A shown ad is used up, so a new one loads once it closes.
		interstitial.AdClosed += (sender, args) => { interstitial.Destroy(); showInterAd(); };
		AdRequest requests = new AdRequest.Builder().Build();
		interstitial.LoadAd(requests);
	}
	void Update(){
		if (PlayerPrefs.GetInt ("GameOverAd") == 1) {
			if (interstitial.IsLoaded()) {
				interstitial.Show();
			}
			// The flag is cleared even when the ad has not loaded, so a request made while loading
			// is dropped, not retried.
			PlayerPrefs.SetInt("GameOverAd", 0);
		}
		if (PlayerPrefs.GetInt ("LevelClearAd") == 1) {
			if (interstitial.IsLoaded()) {
				interstitial.Show();
			}
			PlayerPrefs.SetInt("LevelClearAd", 0);
		}
		if (PlayerPrefs.GetInt ("PauseAd") == 1) {
			if (interstitial.IsLoaded()) {
				interstitial.Show();
			}
			PlayerPrefs.SetInt("PauseAd", 0);
		}
	}
	void OnDestroy () {
		bannerView.Destroy();
		interstitial.Destroy();
	}
}
