/*
 * Starts an async load of "Cycleselection" as soon as this scene starts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading_screen_cycleselection : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SceneManager.LoadSceneAsync("Cycleselection");
	}
}
