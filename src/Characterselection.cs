using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Characterselection : MonoBehaviour {
	[SerializeField]
	private GameObject boycharacter;
	[SerializeField]
	private GameObject girlcharacter;
	[SerializeField]
	private Texture[] boychar;
	[SerializeField]
	private Texture[] girlchar;
	public static int counter_for_boys;
	public static int counter_for_girl;
	public static int counterforgirl_select_seat;
	public static int counterforboys_select_seat;

	[SerializeField]
	private Sprite frontselect;
	[SerializeField]
	private Sprite backselect;
	[SerializeField]
	private GameObject select_seat_girl;
	[SerializeField]
	private GameObject select_seat_boy;


    private void RequestInterstitial()
    {
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
    }
	
	void RequestBanner()
    {
        #if UNITY_EDITOR
            string adUnitId = "unused";
        #elif UNITY_ANDROID
		string adUnitId = "ad_unit_id_for_android";
        #elif UNITY_IPHONE
		string adUnitId = "INSERT_IOS_BANNER_AD_UNIT_ID_HERE";
        #else
            string adUnitId = "unexpected_platform";
        #endif
		}

	// Use this for initialization
	void Start () {
		RequestInterstitial();//interstitial
		counter_for_boys = 0;
		counter_for_girl = 0;
		counterforgirl_select_seat = 0;
		counterforboys_select_seat = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			SceneManager.LoadScene("Menu");
		}
		if (counterforboys_select_seat == 0) {
			select_seat_boy.GetComponent<Image> ().sprite = frontselect;
		} else {
			select_seat_boy.GetComponent<Image> ().sprite = backselect;
		}
		if (counterforgirl_select_seat == 0) {
			select_seat_girl.GetComponent<Image> ().sprite = frontselect;
		} else {
			select_seat_girl.GetComponent<Image> ().sprite = backselect;
		}
		switch (counter_for_boys) {
		case 0:
			boycharacter.GetComponent<RawImage> ().texture = boychar [0];
			break;
		case 1:
			boycharacter.GetComponent<RawImage> ().texture = boychar [1];
			break;
		case 2:
			boycharacter.GetComponent<RawImage> ().texture = boychar [2];
			break;
		case 3:
			boycharacter.GetComponent<RawImage> ().texture = boychar [3];
			break;
		case 4:
			boycharacter.GetComponent<RawImage> ().texture = boychar [4];
			break;
		case 5:
			boycharacter.GetComponent<RawImage> ().texture = boychar [5];
			break;
		case 6:
			boycharacter.GetComponent<RawImage> ().texture = boychar [6];
			break;
		case 7:
			boycharacter.GetComponent<RawImage> ().texture = boychar [7];
			break;
		case 8:
			boycharacter.GetComponent<RawImage> ().texture = boychar [8];
			break;
		case 9:
			boycharacter.GetComponent<RawImage> ().texture = boychar [9];
			break;
		case 10:
			boycharacter.GetComponent<RawImage> ().texture = boychar [10];
			break;
		}
		switch (counter_for_girl) {
		case 0:
			girlcharacter.GetComponent<RawImage> ().texture = girlchar [0];
			break;
		case 1:
			girlcharacter.GetComponent<RawImage> ().texture = girlchar [1];
			break;
		case 2:
			girlcharacter.GetComponent<RawImage> ().texture = girlchar [2];
			break;
		case 3:
			girlcharacter.GetComponent<RawImage> ().texture = girlchar [3];
			break;
		case 4:
			girlcharacter.GetComponent<RawImage> ().texture = girlchar [4];
			break;
		case 5:
			girlcharacter.GetComponent<RawImage> ().texture = girlchar [5];
			break;
		case 6:
			girlcharacter.GetComponent<RawImage> ().texture = girlchar [6];
			break;
		case 7:
			girlcharacter.GetComponent<RawImage> ().texture = girlchar [7];
			break;
		case 8:
			girlcharacter.GetComponent<RawImage> ().texture = girlchar [8];
			break;
		case 9:
			girlcharacter.GetComponent<RawImage> ().texture = girlchar [9];
			break;
		case 10:
			girlcharacter.GetComponent<RawImage> ().texture = girlchar [10];
			break;
		}
		if(counter_for_boys > 10)
		{
			counter_for_boys = 0;
		}
		if(counter_for_boys < 0)
		{
			counter_for_boys = 10;
		}
		if(counter_for_girl > 10)
		{
			counter_for_girl = 0;
		}
		if(counter_for_girl < 0)
		{
			counter_for_girl = 10;
		}

		if(counterforgirl_select_seat > 1)
		{
			counterforgirl_select_seat = 0;
		}
		if(counterforgirl_select_seat < 0)
		{
			counterforgirl_select_seat = 1;
		}
		if(counterforboys_select_seat > 1)
		{
			counterforboys_select_seat = 0;
		}
		if(counterforboys_select_seat < 0)
		{
			counterforboys_select_seat = 1;
		}
	}
	public void nextboychar()
	{
		buttonclick.PlayOneShot(buttonclicksound);
		counter_for_boys++;
	}
	public void previousboychar()
	{
		buttonclick.PlayOneShot(buttonclicksound);
		counter_for_boys--;
	}
	public void nextgirlchar()
	{
		buttonclick.PlayOneShot(buttonclicksound);
		counter_for_girl++;
	}
	public void previousgirlchar()
	{
		buttonclick.PlayOneShot(buttonclicksound);
		counter_for_girl--;
	}
	public void previousselectseat_girl()
	{
		buttonclick.PlayOneShot(buttonclicksound);
		counterforgirl_select_seat--;
		counterforboys_select_seat--;
	}
	public void nextselectseat_girl()
	{
		buttonclick.PlayOneShot(buttonclicksound);
		counterforgirl_select_seat++;
		counterforboys_select_seat++;
	}
	public void previousselectseat_boy()
	{
		buttonclick.PlayOneShot(buttonclicksound);
		counterforgirl_select_seat--;
		counterforboys_select_seat--;
	}
	public void nextselectseat_boy()
	{
		buttonclick.PlayOneShot(buttonclicksound);
		counterforboys_select_seat++;
		counterforgirl_select_seat++;
	}
	public void playtolevelselection()
	{
		buttonclick.PlayOneShot(buttonclicksound);
		RequestInterstitial();
		SceneManager.LoadScene("loadingscreen_cycleselection");
	}

	public AudioSource buttonclick;
	public AudioClip buttonclicksound;
}
