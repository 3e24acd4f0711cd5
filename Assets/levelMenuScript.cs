/// <summary>
/// Runs a level-select menu that, every frame, reads the PlayerPrefs integers sahne2 to sahne10 to
/// show or hide each level object and hide the matching kilit renderer. A left click casts a ray
/// from the main camera, and the name of the object it hits, "level1" to "level10", picks a
/// coroutine. Each coroutine plays the click clip, waits for the clip's length, loads the scene
/// with the same number and then calls Load to show the handheld activity indicator. Escape loads
/// the scene one build index below the current one. Level 1 has no PlayerPrefs check and can be
/// picked whenever its object is in the scene.
/// </summary>
[System.Serializable]
public class levelMenuScript : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Filled by each click's raycast and read right away to get the name of the object that was
	/// hit.
	/// </summary>
	public UnityEngine.RaycastHit hit;
	/// <summary>
	/// Turned on or off every frame according to the PlayerPrefs key with the same number.
	/// </summary>
	public UnityEngine.GameObject level2object;
	public UnityEngine.GameObject level3object;
	public UnityEngine.GameObject level4object;
	public UnityEngine.GameObject level5object;
	public UnityEngine.GameObject level6object;
	public UnityEngine.GameObject level7object;
	public UnityEngine.GameObject level8object;
	public UnityEngine.GameObject level9object;
	public UnityEngine.GameObject level10object;
	/// <summary>
	/// Their renderers are turned off once the matching key equals 1; the locked branch never turns
	/// them back on.
	/// </summary>
	public UnityEngine.GameObject kilit2;
	public UnityEngine.GameObject kilit3;
	public UnityEngine.GameObject kilit4;
	public UnityEngine.GameObject kilit5;
	public UnityEngine.GameObject kilit6;
	public UnityEngine.GameObject kilit7;
	public UnityEngine.GameObject kilit8;
	public UnityEngine.GameObject kilit9;
	public UnityEngine.GameObject kilit10;
	/// <summary>
	/// Its length in seconds sets how long each coroutine waits before changing scene.
	/// </summary>
	public UnityEngine.AudioClip click;
	public UnityEngine.Texture BG = null;
	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel - 1);
		}
		// GetInt returns 0 for a key that was never set, so on a first run every level from 2 to
		// 10 starts hidden.
		int sahne2 = UnityEngine.PlayerPrefs.GetInt("sahne2");
		int sahne3 = UnityEngine.PlayerPrefs.GetInt("sahne3");
		int sahne4 = UnityEngine.PlayerPrefs.GetInt("sahne4");
		int sahne5 = UnityEngine.PlayerPrefs.GetInt("sahne5");
		int sahne6 = UnityEngine.PlayerPrefs.GetInt("sahne6");
		int sahne7 = UnityEngine.PlayerPrefs.GetInt("sahne7");
		int sahne8 = UnityEngine.PlayerPrefs.GetInt("sahne8");
		int sahne9 = UnityEngine.PlayerPrefs.GetInt("sahne9");
		int sahne10 = UnityEngine.PlayerPrefs.GetInt("sahne10");
		// Only the exact value 1 counts; a stored 2 or -1 is treated the same as 0. Because this
		// runs every frame, a key set elsewhere shows up on the next frame.
		if (sahne2 == 1)
		{
			level2object.active = true;
			kilit2.renderer.enabled = false;
		}
		else
		{
			level2object.active = false;
		}
		if (sahne3 == 1)
		{
			level3object.active = true;
			kilit3.renderer.enabled = false;
		}
		else
		{
			level3object.active = false;
		}
		if (sahne4 == 1)
		{
			level4object.active = true;
			kilit4.renderer.enabled = false;
		}
		else
		{
			level4object.active = false;
		}
		if (sahne5 == 1)
		{
			level5object.active = true;
			kilit5.renderer.enabled = false;
		}
		else
		{
			level5object.active = false;
		}
		if (sahne6 == 1)
		{
			level6object.active = true;
			kilit6.renderer.enabled = false;
		}
		else
		{
			level6object.active = false;
		}
		if (sahne7 == 1)
		{
			level7object.active = true;
			kilit7.renderer.enabled = false;
		}
		else
		{
			level7object.active = false;
		}
		if (sahne8 == 1)
		{
			level8object.active = true;
			kilit8.renderer.enabled = false;
		}
		else
		{
			level8object.active = false;
		}
		if (sahne9 == 1)
		{
			level9object.active = true;
			kilit9.renderer.enabled = false;
		}
		else
		{
			level9object.active = false;
		}
		if (sahne10 == 1)
		{
			level10object.active = true;
			kilit10.renderer.enabled = false;
		}
		else
		{
			level10object.active = false;
		}
		// True only in the frame the left button goes down, so holding the button fires once.
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
			// The ray only reaches 100 units. Hidden level objects are inactive and their
			// colliders take no part in physics, so those levels can't be clicked.
			if (UnityEngine.Physics.Raycast(ray, out hit, 100))
			{
				// Names must match exactly, including case; for example, "Level1" matches nothing.
				if (hit.collider.gameObject.name == "level1")
				{
					// Each click starts a separate coroutine, so clicking again during the wait
					// starts another one.
					StartCoroutine(calbekle());
				}
				if (hit.collider.gameObject.name == "level2")
				{
					StartCoroutine(calbekle2());
				}
				if (hit.collider.gameObject.name == "level3")
				{
					StartCoroutine(calbekle3());
				}
				if (hit.collider.gameObject.name == "level4")
				{
					StartCoroutine(calbekle4());
				}
				if (hit.collider.gameObject.name == "level5")
				{
					StartCoroutine(calbekle5());
				}
				if (hit.collider.gameObject.name == "level6")
				{
					StartCoroutine(calbekle6());
				}
				if (hit.collider.gameObject.name == "level7")
				{
					StartCoroutine(calbekle7());
				}
				if (hit.collider.gameObject.name == "level8")
				{
					StartCoroutine(calbekle8());
				}
				if (hit.collider.gameObject.name == "level9")
				{
					StartCoroutine(calbekle9());
				}
				if (hit.collider.gameObject.name == "level10")
				{
					StartCoroutine(calbekle10());
				}
			}
		}
	}
	public virtual System.Collections.IEnumerator calbekle()
	{
		// Plays the clip on this object's AudioSource without stopping other sounds, then waits
		// for the clip's length so the sound can finish before the scene changes.
		audio.PlayOneShot(click);
		yield return new UnityEngine.WaitForSeconds(click.length);
		// Loads the scene by name, so a scene called "scene1" must be in the build settings.
		UnityEngine.Application.LoadLevel("scene1");
		Load();
	}
	/// <summary>
	/// Same as calbekle except for the scene name; the nine coroutines that follow differ only in
	/// the number, such as "scene2" here.
	/// </summary>
	public virtual System.Collections.IEnumerator calbekle2()
	{
		audio.PlayOneShot(click);
		yield return new UnityEngine.WaitForSeconds(click.length);
		UnityEngine.Application.LoadLevel("scene2");
		Load();
	}
	public virtual System.Collections.IEnumerator calbekle3()
	{
		audio.PlayOneShot(click);
		yield return new UnityEngine.WaitForSeconds(click.length);
		UnityEngine.Application.LoadLevel("scene3");
		Load();
	}
	public virtual System.Collections.IEnumerator calbekle4()
	{
		audio.PlayOneShot(click);
		yield return new UnityEngine.WaitForSeconds(click.length);
		UnityEngine.Application.LoadLevel("scene4");
		Load();
	}
	public virtual System.Collections.IEnumerator calbekle5()
	{
		audio.PlayOneShot(click);
		yield return new UnityEngine.WaitForSeconds(click.length);
		UnityEngine.Application.LoadLevel("scene5");
		Load();
	}
	public virtual System.Collections.IEnumerator calbekle6()
	{
		audio.PlayOneShot(click);
		yield return new UnityEngine.WaitForSeconds(click.length);
		UnityEngine.Application.LoadLevel("scene6");
		Load();
	}
	public virtual System.Collections.IEnumerator calbekle7()
	{
		audio.PlayOneShot(click);
		yield return new UnityEngine.WaitForSeconds(click.length);
		UnityEngine.Application.LoadLevel("scene7");
		Load();
	}
	public virtual System.Collections.IEnumerator calbekle8()
	{
		audio.PlayOneShot(click);
		yield return new UnityEngine.WaitForSeconds(click.length);
		UnityEngine.Application.LoadLevel("scene8");
		Load();
	}
	public virtual System.Collections.IEnumerator calbekle9()
	{
		audio.PlayOneShot(click);
		yield return new UnityEngine.WaitForSeconds(click.length);
		UnityEngine.Application.LoadLevel("scene9");
		Load();
	}
	public virtual System.Collections.IEnumerator calbekle10()
	{
		audio.PlayOneShot(click);
		yield return new UnityEngine.WaitForSeconds(click.length);
		UnityEngine.Application.LoadLevel("scene10");
		Load();
	}
	/// <summary>
	/// Sets the large indicator style before starting the indicator, so the spinner that appears
	/// uses that style.
	/// </summary>
	public virtual void Load()
	{
		UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Large);
		UnityEngine.Handheld.StartActivityIndicator();
		new UnityEngine.WaitForSeconds(0);
	}
}
