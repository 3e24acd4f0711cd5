/*
 * Draws a full-screen main menu with IMGUI. Each of its four buttons starts a coroutine that plays
 * the click sound, waits for the clip's length, and then acts: it loads the next scene, opens a
 * web page, or raises the quit dialog. Escape or the quit button sets ApQuit, which swaps the menu
 * for a confirmation panel whose buttons exit the app or clear the flag.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
	
	public Texture BG;
	public Texture QBG;
	/// <summary>
	/// True while the quit confirmation is shown; Escape toggles it, AppQuit sets it, and the
	/// panel's second button clears it.
	/// </summary>
	bool ApQuit = false;
	public AudioClip click;
	public GUISkin Skin;
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			ApQuit = !ApQuit;
		}
	}
	
	void OnGUI(){
		GUI.skin = Skin;
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), BG);
		if(ApQuit == false){
			// Rects scale with the screen: at 1280x720 this button sits at 128,144 and is 384x144.
			if(GUI.Button(new Rect((Screen.width *0.1f), Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.2f), string.Empty, Skin.customStyles[4])){
				StartCoroutine(StartGame());
			}
			if(GUI.Button(new Rect((Screen.width *0.1f), Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.2f), string.Empty, Skin.customStyles[5])){
				StartCoroutine(MoreApp());
			}
			if(GUI.Button(new Rect((Screen.width *0.1f), Screen.height * 0.6f, Screen.width * 0.3f, Screen.height * 0.2f), string.Empty, Skin.customStyles[6])){
				StartCoroutine(RateBtn());
			}
			if(GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.15f), string.Empty, Skin.customStyles[7])){
				StartCoroutine(AppQuit());
			}
		}
		if(ApQuit == true){
		GUI.DrawTexture(new Rect((Screen.width *0.22f), Screen.height * 0.28f, Screen.width * 0.55f, Screen.height * 0.45f), QBG);
			if(GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.57f, Screen.width * 0.15f, Screen.height * 0.12f), string.Empty, Skin.customStyles[11])){
				Application.Quit();
			}
			if(GUI.Button(new Rect(Screen.width * 0.55f, Screen.height * 0.57f, Screen.width * 0.15f, Screen.height * 0.12f), string.Empty, Skin.customStyles[12])){
				ApQuit = false;
			}
		}
	}
	
	IEnumerator StartGame(){
		audio.PlayOneShot(click);
		// Waiting the clip length lets the click finish before acting on it.
		yield return new WaitForSeconds(click.length);
		
		// Loads the scene after this one in build order.
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	IEnumerator MoreApp(){
		audio.PlayOneShot(click);
		yield return new WaitForSeconds(click.length);
		
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	
	IEnumerator RateBtn(){
		audio.PlayOneShot(click);
		yield return new WaitForSeconds(click.length);
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixlafen.mountaincarclimb");
	}
	
	IEnumerator AppQuit(){
		audio.PlayOneShot(click);
		yield return new WaitForSeconds(click.length);
		ApQuit = true;
	}
}
