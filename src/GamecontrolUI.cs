/*
 * Drives the race screen's UI from a handful of static flags that button handlers and other
 * scripts set. Start resets the flags and counters and lays out the Touch_Control objects for
 * play. Update then reads the flags every frame, copies the coin count and ranking into texts, and
 * switches between the play, pause, win and lose layouts while setting Time.timeScale. The button
 * handlers only flip flags or load scenes, and Update applies the layout on the next frame. Scene
 * changes go either straight to a named scene or through the "Loading" scene after
 * Loading.levelNumber is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GamecontrolUI : MonoBehaviour
{
    /// <summary>
    /// Set by breakpress and cleared by Nobreakpress; Playercycle reads it to choose between
    /// braking and accelerating.
    /// </summary>
    public static bool isbreakpressed;
    /// <summary>
    /// The Escape key and the pause and resume handlers always set ispause and isresume as
    /// opposites; Update applies whichever is true.
    /// </summary>
    public static bool ispause;
    public static bool isresume;
    /// <summary>
    /// Raised by destorycoin on each pickup and reset to 0 in Start; Update copies it into the
    /// gameplay, win and lose texts every frame.
    /// </summary>
    public static int coinnumber;
    public static int totalCoin_Collect;

    [SerializeField] private UnityEngine.UI.Text gameplaycointtext;
    [SerializeField] private Sprite Break_Normal;
    [SerializeField] private Sprite Break_Clicked;

    /// <summary>
    /// Only read here; once either is true, Update freezes time and shows the matching end layout
    /// on every frame.
    /// </summary>
    public static bool iswin;
    public static bool islose;
    /// <summary>
    /// Written into the win and lose position texts each frame, except in level2.
    /// </summary>
    public static int finalranking;
    [SerializeField] private Text winposition;
    [SerializeField] private Text win_coinedgained;

    [SerializeField] private Text lose_position_text;
    [SerializeField] private Text lose_coinedgained;

    [SerializeField] private GameObject win_position;
    [SerializeField] private GameObject lose_position;

    public AudioSource buttonclick;
    public AudioClip clicksound;

    /// <summary>
    /// Indexed by position, so the array needs at least ten entries, and index 7 must carry a
    /// StartTime component. In play, 0, 1, 2, 4 and 6 are on and 3, 8 and 9 are off. Index 3 shows
    /// only on pause, 8 only on win and 9 only on lose. Index 1 has an Image used as the brake
    /// button.
    /// </summary>
    [SerializeField]
    GameObject[] Touch_Control;
    // Start is called before the first frame update

private void OnEnable() {
        
    }
    void Start()
    {
        // Statics outlive scene loads, so they are reset here; without this a restarted race would
        // inherit the last race's win, loss or coin count.
        finalranking = 0;
        iswin = false;
        islose = false;
        coinnumber = 0;

        isbreakpressed = false;
        ispause = false;
        isresume = true;
     

        Touch_Control[0].SetActive(true);
        Touch_Control[1].SetActive(true);
        Touch_Control[2].SetActive(true);
        Touch_Control[3].SetActive(false);
        Touch_Control[4].SetActive(true);

        // Index 5 is never touched in level2, so there it keeps whatever state the scene gave it.
        if (SceneManager.GetActiveScene().name != "level2")
        {
            Touch_Control[5].SetActive(true);
        }

     
        Touch_Control[6].SetActive(true);
        // StartTime on index 7 is enabled in play and disabled in the pause, win and lose layouts.
        Touch_Control[7].GetComponent<StartTime>().enabled = true;
        Touch_Control[8].SetActive(false);
        Touch_Control[9].SetActive(false);
        Touch_Control[1].GetComponent<Image>().sprite = Break_Normal;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape toggles on the current time scale: at 1 it requests a pause, and at any other
            // value it requests a resume.
            if (Time.timeScale == 1)
            {
                ispause = true;
                isresume = false;
            }
            else
            {
                ispause = false;
                isresume = true;

            }

        }
        Debug.Log("final ranking" + finalranking);

        {
            // Keeps the device screen from dimming while this object runs; it is set again every
            // frame.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            gameplaycointtext.text = coinnumber.ToString();


            if (SceneManager.GetActiveScene().name != "level2")
            {
                winposition.text = finalranking.ToString();
                lose_position_text.text = finalranking.ToString();
            }
            else
            {
                // level2 has no position display, so both position objects are hidden instead.
                win_position.SetActive(false);
                lose_position.SetActive(false);

            }

            win_coinedgained.text = coinnumber.ToString();
            lose_coinedgained.text = coinnumber.ToString();



            // The four state blocks run in order each frame, and later SetActive calls overwrite
            // earlier ones. Win and lose set isresume to false so the resume block cannot undo
            // their layout.
            if (iswin == true)
            {

                if (SceneManager.GetActiveScene().name == "level2")
                {
                    // In level2, the value 2 is written under position_level2 in PlayerPrefs on
                    // every frame that the win holds.
                    PlayerPrefs.SetInt("position_level2", 2);
                }

                // timeScale 0 stops deltaTime-driven movement and timers. timeScale persists
                // across scene loads, which is why every scene-change handler sets it back to 1
                // first.
                Time.timeScale = 0;
                isresume = false;
                Touch_Control[0].SetActive(false);
                Touch_Control[1].SetActive(false);
                Touch_Control[2].SetActive(false);
                Touch_Control[3].SetActive(false);
                Touch_Control[4].SetActive(false);

                if (SceneManager.GetActiveScene().name != "level2")
                {
                    Touch_Control[5].SetActive(false);
                }

               
                Touch_Control[6].SetActive(false);
                Touch_Control[7].GetComponent<StartTime>().enabled = false;
                Touch_Control[8].SetActive(true);
                Touch_Control[9].SetActive(false);

            }
            if (islose == true)
            {
                Time.timeScale = 0;
                isresume = false;
                Touch_Control[0].SetActive(false);
                Touch_Control[1].SetActive(false);
                Touch_Control[2].SetActive(false);
                Touch_Control[3].SetActive(false);
                Touch_Control[4].SetActive(false);

                if (SceneManager.GetActiveScene().name != "level2")
                {
                    Touch_Control[5].SetActive(false);
                }

              

                Touch_Control[6].SetActive(false);
                Touch_Control[7].GetComponent<StartTime>().enabled = false;
                Touch_Control[8].SetActive(false);
                Touch_Control[9].SetActive(true);

            }
            // Pause freezes time and, of the listed controls, shows only index 3.
            if (ispause == true)
            {
                Time.timeScale = 0;
                Touch_Control[0].SetActive(false);
                Touch_Control[1].SetActive(false);
                Touch_Control[2].SetActive(false);
                Touch_Control[3].SetActive(true);
                Touch_Control[4].SetActive(false);

                if (SceneManager.GetActiveScene().name != "level2")
                {
                    Touch_Control[5].SetActive(false);
                }

              

                Touch_Control[6].SetActive(false);
                Touch_Control[7].GetComponent<StartTime>().enabled = false;
                Touch_Control[8].SetActive(false);
                Touch_Control[9].SetActive(false);
            }
            // Runs every frame during normal play and reapplies the play layout and timeScale 1;
            // this is how a resume takes effect.
            if (isresume == true)
            {
                Time.timeScale = 1;
                Touch_Control[0].SetActive(true);
                Touch_Control[1].SetActive(true);
                Touch_Control[2].SetActive(true);
                Touch_Control[3].SetActive(false);
                Touch_Control[4].SetActive(true);

                if (SceneManager.GetActiveScene().name != "level2")
                {
                    Touch_Control[5].SetActive(true);
                }

               

                Touch_Control[6].SetActive(true);
                Touch_Control[7].GetComponent<StartTime>().enabled = true;
                Touch_Control[8].SetActive(false);
                Touch_Control[9].SetActive(false);
            }

        }
    }

    /// <summary>
    /// Acts only from level1. It sets Loading.levelNumber to 1, the value restartGame uses for
    /// level2, and then goes through the Loading scene.
    /// </summary>
    public void NextGame()
    {
    buttonclick.PlayOneShot(clicksound);

        if (SceneManager.GetActiveScene().name == "level1")
        {
            //in this code we are loading level2
            Time.timeScale = 1;
			Loading.levelNumber = 1;
			SceneManager.LoadScene("Loading");
        }

    }

    public void Gotomainmenu()
    {
        buttonclick.PlayOneShot(clicksound);

        Time.timeScale = 1;
        SceneManager.LoadScene("Menu");

    }

    public void GotoCharcterSelection()
    {
        buttonclick.PlayOneShot(clicksound);

        Time.timeScale = 1;
        SceneManager.LoadScene("Character selection");
    }

   

    /// <summary>
    /// Unlike the other handlers it plays no click sound; the pause layout appears on the next
    /// Update.
    /// </summary>
    public void pausebuttonclick()
    {
        ispause = true;
        isresume = false;
      
    }

    public void resumebuttonclick()
    {
  buttonclick.PlayOneShot(clicksound);

        ispause = false;
        isresume = true;
    }


    /// <summary>
    /// Sets timeScale to 1 at once instead of waiting for the resume block in Update.
    /// </summary>
    public void resumeforlevel2()
    {
        Time.timeScale = 1;
        ispause = false;
        isresume = true;
  buttonclick.PlayOneShot(clicksound);

    }
    public void resumeforlevel3()
    {
        Time.timeScale = 1;
        ispause = false;
        isresume = true;
  buttonclick.PlayOneShot(clicksound);

    }
    /// <summary>
    /// Flags braking and shows Break_Clicked at half opacity, keeping the Image's RGB values.
    /// </summary>
    public void breakpress()
    {
        isbreakpressed = true;
         Touch_Control[1].GetComponent<Image>().sprite = Break_Clicked;
        Touch_Control[1].GetComponent<Image>().color =new Color(Touch_Control[1].GetComponent<Image>().color.r, Touch_Control[1].GetComponent<Image>().color.g, Touch_Control[1].GetComponent<Image>().color.b, 0.5f);
    }
    /// <summary>
    /// Undoes breakpress: clears the flag and restores Break_Normal at full opacity.
    /// </summary>
    public void Nobreakpress()
    {
        isbreakpressed = false;
        Touch_Control[1].GetComponent<Image>().sprite = Break_Normal;
        Touch_Control[1].GetComponent<Image>().color = new Color(Touch_Control[1].GetComponent<Image>().color.r, Touch_Control[1].GetComponent<Image>().color.g, Touch_Control[1].GetComponent<Image>().color.b, 1f);
    }
    public void gotoMenu()
    {
  buttonclick.PlayOneShot(clicksound);

        Time.timeScale = 1;
        SceneManager.LoadScene("Menu");

    }
    public void restartGame()
    {
  buttonclick.PlayOneShot(clicksound);

        // Maps the scene to Loading.levelNumber: level1 to 0, level2 to 1 and level3 to 2. Any
        // other scene name does nothing.
        if (SceneManager.GetActiveScene().name == "level1")
        {
            Time.timeScale = 1;
			Loading.levelNumber = 0;
            SceneManager.LoadScene("Loading");

        }
        else if (SceneManager.GetActiveScene().name == "level2")
        {
            Time.timeScale = 1;
			Loading.levelNumber = 1;
            SceneManager.LoadScene("Loading");
        }
        else if (SceneManager.GetActiveScene().name == "level3")
        {
            Time.timeScale = 1;
			Loading.levelNumber = 2;
            SceneManager.LoadScene("Loading");

        }

    }
    public void level2gotomenu()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("Menu");

    }

    /// <summary>
    /// Restarts level2 without a click sound, using the same levelNumber 1 as restartGame.
    /// </summary>
    public void level2gotorestart()
    {
        Time.timeScale = 1;
		Loading.levelNumber = 1;
		SceneManager.LoadScene("Loading");
    }

    public void level2gotocharselection()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("Character selection");
    }

   public void level3gotomenu()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("Menu");
    }

    public void level3gotorestart()
    {
        Time.timeScale = 1;
		Loading.levelNumber = 2;
        SceneManager.LoadScene("Loading");

    }

    public void level3gotocharselection()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("Character selection");
    }

    /// <summary>
    /// Sets levelNumber to 2, the value restartGame uses for level3, so this goes to level3 through
    /// Loading.
    /// </summary>
    public void gototonextlevel3()
    {
        Time.timeScale = 1;
		Loading.levelNumber = 2;
        SceneManager.LoadScene("Loading");

    }
}
