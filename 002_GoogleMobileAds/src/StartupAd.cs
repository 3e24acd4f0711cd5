using UnityEngine;
using GoogleMobileAds.Api;


public class StartupAd : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Runs once each time this object starts and makes a new interstitial.
		InterstitialAd interstitial = new InterstitialAd("YOUR_AD_UNIT_ID");
        // Create empty ad request
        AdRequest request = new AdRequest.Builder().Build();
		
		interstitial.LoadAd(request);
		// Shown only if IsLoaded is true at this point. Nothing here checks again later.
		if (interstitial.IsLoaded()) {
			interstitial.Show();
			}
	}

	// Update is called once per frame
	void Update () {
	}
}
