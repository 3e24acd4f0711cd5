/*
 * Draws a car-choice screen with two buttons. Each button stores its index in the "Cars"
 * PlayerPrefs key, shows a loaded interstitial and starts Wait. Wait plays a click, then loads the
 * next scene by build index. Escape loads the previous one.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class CarSelection : MonoBehaviour {

	public Texture BG; 
	public Texture Car1;
	public Texture Car2;
	public GUISkin Skin;
	public AudioClip clk;

	private InterstitialAd interstitial;

	// Use this for initialization
	void Start () {

	
		interstitial = new InterstitialAd ("ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID");
		AdRequest requests = new AdRequest.Builder().Build();
		interstitial.LoadAd(requests);

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (Application.loadedLevel - 1);
		}

	}
	void OnDestroy () {
		interstitial.Destroy();
	}
	void OnGUI(){

		GUI.skin = Skin;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), BG);

		// Rects scale with the screen: on 1000x500 this button spans x 150–350 and y 250–400.
		if (GUI.Button (new Rect (Screen.width * .15f, Screen.height * .5f, Screen.width * .2f, Screen.height * .3f), string.Empty, Skin.customStyles [9])) {
			StartCoroutine(Wait());
			PlayerPrefs.SetInt("Cars", 0);
			if (interstitial.IsLoaded()) {
				interstitial.Show();
			}
				
		}


		if (GUI.Button (new Rect (Screen.width * .45f, Screen.height * .5f, Screen.width * .2f, Screen.height * .3f), string.Empty, Skin.customStyles [10])) {
			PlayerPrefs.SetInt("Cars", 1);
			StartCoroutine(Wait());
			if (interstitial.IsLoaded()) {
				interstitial.Show();
			}
		}



	}
	IEnumerator Wait() {
		audio.PlayOneShot(clk);
		// Waiting the clip's length lets the click finish before the scene changes.
		yield return new WaitForSeconds(clk.length);

		Application.LoadLevel (Application.loadedLevel + 1);
	}
}
