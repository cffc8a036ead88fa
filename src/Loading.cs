/*
 * Runs when the Loading scene starts, mapping the static levelNumber to an async scene load: 0 to
 * 4 give "level1" to "level5"; other values load nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {
	public static int levelNumber;
	// Use this for initialization
	void Start () {
		if (levelNumber == 0) {
			SceneManager.LoadSceneAsync ("level1");
		}
		if (levelNumber == 1) {
			SceneManager.LoadSceneAsync ("level2");
		}
		if (levelNumber == 2) {
			SceneManager.LoadSceneAsync ("level3");
		}
		if (levelNumber == 3) {
			SceneManager.LoadSceneAsync ("level4");
		}
		if (levelNumber == 4) {
			SceneManager.LoadSceneAsync ("level5");
		}
	}
}
