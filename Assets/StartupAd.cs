using UnityEngine;
using GoogleMobileAds.Api;


public class StartupAd : MonoBehaviour {
	InterstitialAd interstitial;

	// Use this for initialization
	void Start () {
		// Runs once each time this object starts and makes a new interstitial.
		interstitial = new InterstitialAd("YOUR_AD_UNIT_ID");
        // Create empty ad request
        AdRequest request = new AdRequest.Builder().Build();
		
		interstitial.LoadAd(request);
		// Shown here if it has loaded already, else by Update once it has.
		if (interstitial.IsLoaded()) {
			interstitial.Show();
			}
	}

	// Update is called once per frame
	void Update () {
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
	}

	void OnDestroy () {
		interstitial.Destroy();
	}
}
