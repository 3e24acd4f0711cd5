/*
 * Later copies destroy themselves in Awake; the survivor persists across loads while the scene
 * index is at most 2, and otherwise destroys itself.
 */
using UnityEngine;

public class Music : MonoBehaviour {
	
	static Music inst;
	
	void Awake () {
		if(!inst){
			inst = this;
		}else{
			Destroy(gameObject);
		}
	
	}

	void Start () {
		
	}

	void Update () {
		if(Application.loadedLevel <=2){
			DontDestroyOnLoad(gameObject);
		}else{
			Destroy(gameObject);
		}
	}
}
