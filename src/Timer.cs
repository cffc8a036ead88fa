/*
 * Shows a race clock as "MM : SS" in timerLabel. It counts up from 0 in level1 and down from 60 in
 * level2 while StartTime.raceStart is true. Start sets the static time by scene name, and Update
 * advances it by Time.deltaTime, so the clock stops while timeScale is 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Timer : MonoBehaviour
{
    public Text timerLabel;
    private float minutes;

/// <summary>
/// In scenes other than level1 and level2, Start and Update leave this value unchanged.
/// </summary>
public	static	float	time;
    // Use this for initialization
    void Start()
    {
        if (SceneManager.GetActiveScene().name == "level1")
        {
            time = 0;

        }
        else if (SceneManager.GetActiveScene().name == "level2")
        {
            time = 60;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (SceneManager.GetActiveScene().name == "level1")
        {
            if (StartTime.raceStart == true)
            {
                {
                    time += Time.deltaTime;
                }
            }
            // From 120 seconds on, minutes is the count of whole minutes. Example: time 75.4 gives
            // minutes 1 and seconds 15, shown as "01 : 15".
            if (time >= 120) 
            {
                minutes = (int)(time / 60);
            }
            else if (time >= 60 && time < 120)
            {
                minutes = 1;
            }
            else if (time < 60)
            {
                minutes = 0;
            }

            float seconds = (int)(time % 60);
            timerLabel.text = string.Format("{0:00} : {1:00}", minutes, seconds);
        }
        else if (SceneManager.GetActiveScene().name == "level2") {
            if (StartTime.raceStart == true)
            {
                {
                    time -= Time.deltaTime;
                }
            }
            // The countdown starts at 60 and falls, so minutes is 0 here. Example: time 42.8 gives
            // seconds 42, shown as "00 : 42".
            if (time >= 120 && time < 160)
            {
                minutes = 2;
            }
            else if (time >= 60 && time < 120)
            {
                minutes = 1;
            }
            else if (time < 60)
            {
                minutes = 0;
            }

            float seconds2 = (int)(time % 60);
            timerLabel.text = string.Format("{0:00} : {1:00}", minutes, seconds2);
        }
    }
}
