/*
 * Starts an async load of "Character selection" as soon as this scene starts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading_screen_characterselection : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SceneManager.LoadSceneAsync("Character selection");
	}
}
