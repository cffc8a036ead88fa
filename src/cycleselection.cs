/*
 * Pressing Escape loads the "Character selection" scene, while gotolevelselectoion plays the click
 * clip through buttonclick and then loads "Levelselection".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class cycleselection : MonoBehaviour
{
	public AudioSource buttonclick;
	public  AudioClip buttonclicksound;
	
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			SceneManager.LoadScene ("Character selection");
		}
	}

	public void gotolevelselectoion(){
		buttonclick.PlayOneShot (buttonclicksound);
		SceneManager.LoadScene ("Levelselection");
	}
}
