/*
 * Shows a 3, 2, 1, go countdown and sets the static raceStart flag once it ends. OnGUI draws the
 * texture for the current startTimer and, whenever wait is false, sets wait and starts Timer.
 * Timer waits 1.2 seconds, decrements startTimer and clears wait, so only one Timer is pending at
 * a time. Awake resets the statics, which otherwise keep their values across scene loads.
 */
using UnityEngine;
using System.Collections;

public class StartTime : MonoBehaviour
{
	public static int startTimer = 3;
	public static bool raceStart;
	public static bool wait;
	public Texture one;
	public	Texture two;
	public	Texture three;
	public	Texture go;

	void Awake ()
	{
		// WaitForSeconds runs on scaled time, so a timeScale left at 0 would halt the countdown.
		Time.timeScale = 1.0f;
		raceStart = false;
		startTimer = 3;
		wait = false;
	}

	// Update is called once per frame
	void Update ()
	{
	}

	IEnumerator Timer ()
	{
		yield return new WaitForSeconds (1.2f);
		startTimer--;
		wait = false;
	}

	void OnGUI ()
	{
		if (startTimer == 3) {
			if (!wait) {
				wait = true;
				StartCoroutine (Timer ());
			}
				
				GUI.DrawTexture (new Rect (Screen.width / 2.8f, Screen.height / 1.4f, Screen.width / 3.0f, Screen.height / 2.0f), three, ScaleMode.StretchToFill);
				raceStart = false;
				
		} else if (startTimer == 2) {
			if (!wait) {
				wait = true;
				StartCoroutine (Timer ());
			}
				
				GUI.DrawTexture (new Rect (Screen.width / 2.8f, Screen.height / 1.4f, Screen.width / 3.0f, Screen.height / 2.0f), two, ScaleMode.StretchToFill);
				raceStart = false;
				
		} else if (startTimer == 1) {
			if (!wait) {
				wait = true;
				StartCoroutine (Timer ());
			}
				
				GUI.DrawTexture (new Rect (Screen.width / 2.8f, Screen.height / 1.4f, Screen.width / 3.0f, Screen.height / 2.0f), one, ScaleMode.StretchToFill);
				raceStart = false;
				
		} else if (startTimer == 0) {
			if (!wait) {
				wait = true;
				StartCoroutine (Timer ());
			}
				
				GUI.DrawTexture (new Rect (Screen.width / 2.8f, Screen.height / 1.4f, Screen.width / 3.0f, Screen.height / 2.0f), go, ScaleMode.StretchToFill);
				raceStart = false;
				
		} else if (startTimer < 0) {

			// After go, startTimer reaches -1 and no branch starts Timer again, so the count stops
			// here.
			raceStart = true;
		}
	}
}
