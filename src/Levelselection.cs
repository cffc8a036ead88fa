/*
 * Runs the level map: Start loads the unlocked-level count from PlayerPrefs, and OnGUI redraws
 * invisible buttons placed at fixed fractions of the screen size each GUI pass. Pressing a button
 * plays the click sound, stores the chosen index in the static Loading.levelNumber and switches to
 * the "Loading" scene, whose Start turns that index into a level scene. Levels that are not open
 * get the lock texture drawn in their place. Escape goes back to "Cycleselection".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Levelselection : MonoBehaviour {

	public Texture texLocked;
	public static int levelunlockednumber;

	// Use this for initialization
	void Start () {
		// GetInt returns 0 when the key has never been saved, so on a first run levels 1 through 7
		// all show the lock texture and the level 0 button is the one active button.
		levelunlockednumber = PlayerPrefs.GetInt("levelunlockednumber");
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame; the scene name must match a scene in the build settings or
		// LoadScene fails.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			SceneManager.LoadScene("Cycleselection");
		}
	}

	void OnGUI()
	{
		// Rects scale with resolution; on a 1920x1080 screen this one is at x=320, y=90, about 243
		// wide and 166 tall. GUIStyle.none with an empty label draws nothing, so the button is a
		// transparent hit area over the scene art.
		if(GUI.Button(new Rect(Screen.width/6f, Screen.height/12f, Screen.width/7.9f, Screen.height/6.5f), string.Empty, GUIStyle.none))
		{
			buttonclick.PlayOneShot(buttonclicksound);
			// Set before the scene change because the Loading scene reads this static in its
			// Start; 0 maps there to "level1".
			Loading.levelNumber = 0;
			SceneManager.LoadScene("Loading");
		}
		// Uses >= so this button stays usable once later levels are unlocked as well.
		if(levelunlockednumber >= 1)
		{
		if(GUI.Button(new Rect(Screen.width/30f, Screen.height/1.6f, Screen.width/7.9f, Screen.height/6.5f), string.Empty, GUIStyle.none))
		{
			buttonclick.PlayOneShot(buttonclicksound);
			Loading.levelNumber = 1;
			SceneManager.LoadScene("Loading");
		}
		}
		else
		{
			// Drawn instead of the button while locked; this rect is narrower (width/8.6) but
			// taller (height/3.2) than the button rect and is shifted up and left of it.
			GUI.DrawTexture(new Rect(Screen.width/39f, Screen.height/1.795f, Screen.width/8.6f, Screen.height/3.2f), texLocked, ScaleMode.StretchToFill);
		}
		if(levelunlockednumber >= 2)
		{
			if(GUI.Button(new Rect(Screen.width/3.6f, Screen.height/3.7f, Screen.width/7.9f, Screen.height/6.5f), string.Empty, GUIStyle.none))
			{
				buttonclick.PlayOneShot(buttonclicksound);
				Loading.levelNumber = 2;
				SceneManager.LoadScene("Loading");
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/3.7f, Screen.height/5.35f, Screen.width/8.6f, Screen.height/3.2f), texLocked, ScaleMode.StretchToFill);
		}
		if(levelunlockednumber == 3)
		{
			if(GUI.Button(new Rect(Screen.width/2.4f, Screen.height/1.54f, Screen.width/7.9f, Screen.height/6.5f), string.Empty, GUIStyle.none))
			{
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/2.45f, Screen.height/1.79f, Screen.width/8.6f, Screen.height/3.2f), texLocked, ScaleMode.StretchToFill);
		}
		if(levelunlockednumber == 4)
		{
			if(GUI.Button(new Rect(Screen.width/1.8f, Screen.height/5f, Screen.width/7.9f, Screen.height/6.5f), string.Empty, GUIStyle.none))
			{
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/1.84f, Screen.height/7.99f, Screen.width/8.6f, Screen.height/3.2f), texLocked, ScaleMode.StretchToFill);
		}
		if(levelunlockednumber == 5)
		{
			if(GUI.Button(new Rect(Screen.width/1.45f, Screen.height/2.1f, Screen.width/7.9f, Screen.height/6.5f), string.Empty, GUIStyle.none))
			{
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/1.49f, Screen.height/2.57f, Screen.width/8.6f, Screen.height/3.2f), texLocked, ScaleMode.StretchToFill);
		}
		if(levelunlockednumber == 6)
		{
			if(GUI.Button(new Rect(Screen.width/1.75f, Screen.height/1.25f, Screen.width/7.9f, Screen.height/6.5f), string.Empty, GUIStyle.none))
			{
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/1.785f, Screen.height/1.43f, Screen.width/8.6f, Screen.height/3.2f), texLocked, ScaleMode.StretchToFill);
		}
		if(levelunlockednumber == 7)
		{
			if(GUI.Button(new Rect(Screen.width/1.122f, Screen.height/2.35f, Screen.width/7.9f, Screen.height/6.5f), string.Empty, GUIStyle.none))
			{
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width/1.135f, Screen.height/3.1f, Screen.width/8.6f, Screen.height/3.2f), texLocked, ScaleMode.StretchToFill);
		}
	}
	/// <summary>
	/// Shared by every button handler here for the click sound; both must be assigned in the
	/// Inspector.
	/// </summary>
	public AudioSource buttonclick;
	public AudioClip buttonclicksound;
}
