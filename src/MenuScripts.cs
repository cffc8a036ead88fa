/*
 * Drives the main menu. Escape toggles the isQuit flag, and Update copies that flag onto the quit
 * popup's active state each frame, so Yes quits the application and No hides the popup by clearing
 * the flag. The remaining buttons play the click sound and change scene. Start also resets
 * Characterselection's shared seat counters to girl 0 and boy 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuScripts : MonoBehaviour {
	
    private void RequestInterstitial()
    {
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
    }
	void Start () {
		RequestInterstitial();//interstitial
	Characterselection.counterforgirl_select_seat = 0;
	Characterselection.counterforboys_select_seat = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if(isQuit)
		{
			Quitpopup.SetActive(true);	
		}
		else if(!isQuit)
		{
			Quitpopup.SetActive(false);
		}
    	// Set every frame so the device screen does not dim while the menu is open.
    	Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			// The toggle runs after the popup update, so the popup appears or hides on the next
			// frame.
			isQuit = !isQuit;
		}
	}
	[SerializeField]	
	private GameObject Quitpopup;
	private bool isQuit;
	public void YesClicked()
	{
		buttonclick.PlayOneShot(buttonclicksound);
		Application.Quit();
	}
	public void NoClicked()
	{
		buttonclick.PlayOneShot(buttonclicksound);
		isQuit = false;
	}
	public void GotoGame()
	{
		buttonclick.PlayOneShot(buttonclicksound);
		SceneManager.LoadScene("Character selection");
	}
	public void moregames()
	{
		RequestInterstitial();
		buttonclick.PlayOneShot(buttonclicksound);
		Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
	}
	public void help()
	{	
		RequestInterstitial();
		buttonclick.PlayOneShot(buttonclicksound);
		SceneManager.LoadScene("Help");
	}
	public void Achivements()
	{
		RequestInterstitial();
		SceneManager.LoadScene("Achivement");
	}
	public AudioSource buttonclick;
	public AudioClip buttonclicksound;
}
