/*
 * Works out the player's race place by comparing the number of the last checkpoint the player left
 * with four enemy checkpoint values held in static fields, and shows that place from 1 to 5 in a
 * UI Text. The same Text is parsed back into GamecontrolUI.finalranking, so the Text is the shared
 * store for the current place. When the player enters the finish trigger, the best coin count and
 * best place for the level are saved to PlayerPrefs, the win or lose flag on GamecontrolUI is set,
 * and the unlocked level count may be raised. Level2 skips place tracking and is judged by
 * Timer.time instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class playercollisionranking : MonoBehaviour
{
    /// <summary>
    /// Number of the last checkpoint the player passed through, taken from that trigger's name; a
    /// higher value means further along.
    /// </summary>
    public int player_Current_pos;
    public static int playerpos;
    /// <summary>
    /// Object whose Text shows the place; its text must always be an integer string, or int.Parse
    /// in Update and OnTriggerEnter throws.
    /// </summary>
    public GameObject positionb;


    // Use this for initialization
    void Start()
    {
        // Starting at 0 puts the player behind any enemy whose checkpoint value is above zero
        // until the first checkpoint is left.
        player_Current_pos = 0;



    }

    // Update is called once per frame
   
    void Update()
    {
        // Parsed before this frame's place is worked out, so finalranking holds the place shown at
        // the end of the previous frame.
        GamecontrolUI.finalranking =  int.Parse(positionb.GetComponent<Text>().text);

        // In level2 the Text is never rewritten here and keeps whatever it held.
        if (SceneManager.GetActiveScene().name != "level2")
        {

            // 2 position



            if (player_Current_pos < Enemy1Ranking.enemy1_Current_pos && player_Current_pos > enemy2Ranking.enemy2_Current_pos && player_Current_pos > enemy3Ranking.enemy3_Current_pos && player_Current_pos > enemy4Ranking.enemy4_Current_pos || player_Current_pos < enemy2Ranking.enemy2_Current_pos && player_Current_pos > Enemy1Ranking.enemy1_Current_pos && player_Current_pos > enemy3Ranking.enemy3_Current_pos && player_Current_pos > enemy4Ranking.enemy4_Current_pos || player_Current_pos < enemy3Ranking.enemy3_Current_pos && player_Current_pos > Enemy1Ranking.enemy1_Current_pos && player_Current_pos > enemy2Ranking.enemy2_Current_pos && player_Current_pos > enemy4Ranking.enemy4_Current_pos || player_Current_pos < enemy4Ranking.enemy4_Current_pos && player_Current_pos > Enemy1Ranking.enemy1_Current_pos && player_Current_pos > enemy2Ranking.enemy2_Current_pos && player_Current_pos > enemy3Ranking.enemy3_Current_pos)
            {

                // Second place means exactly one enemy is ahead and the other three are behind,
                // for example player 5 against enemies 6, 3, 2 and 1.
                positionb.GetComponent<Text>().text = "2";

            }

            // 1 position
            if (player_Current_pos > Enemy1Ranking.enemy1_Current_pos && player_Current_pos > enemy2Ranking.enemy2_Current_pos && player_Current_pos > enemy3Ranking.enemy3_Current_pos && player_Current_pos > enemy4Ranking.enemy4_Current_pos)
            {

                // First place means the player is strictly ahead of all four enemies.
                positionb.GetComponent<Text>().text = "1";

            }

            // 5 position
            if (player_Current_pos < Enemy1Ranking.enemy1_Current_pos && player_Current_pos < enemy2Ranking.enemy2_Current_pos && player_Current_pos < enemy3Ranking.enemy3_Current_pos && player_Current_pos < enemy4Ranking.enemy4_Current_pos)
            {

                // Fifth place means all four enemies are strictly ahead.
                positionb.GetComponent<Text>().text = "5";

            }

            // 3 position
            if (player_Current_pos > Enemy1Ranking.enemy1_Current_pos && player_Current_pos > enemy2Ranking.enemy2_Current_pos && player_Current_pos < enemy3Ranking.enemy3_Current_pos && player_Current_pos < enemy4Ranking.enemy4_Current_pos || player_Current_pos > Enemy1Ranking.enemy1_Current_pos && player_Current_pos < enemy2Ranking.enemy2_Current_pos && player_Current_pos > enemy3Ranking.enemy3_Current_pos && player_Current_pos < enemy4Ranking.enemy4_Current_pos || player_Current_pos < Enemy1Ranking.enemy1_Current_pos && player_Current_pos > enemy2Ranking.enemy2_Current_pos && player_Current_pos > enemy3Ranking.enemy3_Current_pos && player_Current_pos < enemy4Ranking.enemy4_Current_pos || player_Current_pos > Enemy1Ranking.enemy1_Current_pos && player_Current_pos < enemy2Ranking.enemy2_Current_pos && player_Current_pos < enemy3Ranking.enemy3_Current_pos && player_Current_pos > enemy4Ranking.enemy4_Current_pos || player_Current_pos < Enemy1Ranking.enemy1_Current_pos && player_Current_pos > enemy2Ranking.enemy2_Current_pos && player_Current_pos < enemy3Ranking.enemy3_Current_pos && player_Current_pos > enemy4Ranking.enemy4_Current_pos || player_Current_pos < Enemy1Ranking.enemy1_Current_pos && player_Current_pos < enemy2Ranking.enemy2_Current_pos && player_Current_pos > enemy3Ranking.enemy3_Current_pos && player_Current_pos > enemy4Ranking.enemy4_Current_pos)
            {

                // Third place covers the six ways exactly two enemies can be ahead, for example
                // player 4 against enemies 5, 3, 6 and 2.
                positionb.GetComponent<Text>().text = "3";

            }


            // 4 position
            if (player_Current_pos > Enemy1Ranking.enemy1_Current_pos && player_Current_pos < enemy2Ranking.enemy2_Current_pos && player_Current_pos < enemy3Ranking.enemy3_Current_pos && player_Current_pos < enemy4Ranking.enemy4_Current_pos || player_Current_pos < Enemy1Ranking.enemy1_Current_pos && player_Current_pos > enemy2Ranking.enemy2_Current_pos && player_Current_pos < enemy3Ranking.enemy3_Current_pos && player_Current_pos < enemy4Ranking.enemy4_Current_pos || player_Current_pos < Enemy1Ranking.enemy1_Current_pos && player_Current_pos < enemy2Ranking.enemy2_Current_pos && player_Current_pos > enemy3Ranking.enemy3_Current_pos && player_Current_pos < enemy4Ranking.enemy4_Current_pos || player_Current_pos < Enemy1Ranking.enemy1_Current_pos && player_Current_pos < enemy2Ranking.enemy2_Current_pos && player_Current_pos < enemy3Ranking.enemy3_Current_pos && player_Current_pos > enemy4Ranking.enemy4_Current_pos)
            {

                // Fourth place means exactly three enemies are ahead. Every comparison is strict,
                // so if the player ties any enemy, no branch matches and the Text keeps its
                // previous place.
                positionb.GetComponent<Text>().text = "4";

            }


        }
    }


    void OnTriggerExit(Collider other)
    {
        // Only triggers tagged "ranking" count, and their GameObject name must parse as an
        // integer.
        if (other.gameObject.tag == "ranking")
        {

            // Updated on exit rather than entry, so a checkpoint counts only once the player has
            // passed through it.
            player_Current_pos = int.Parse(other.gameObject.name);



        }


    }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "finalpositioncollider")
        {

            Debug.Log(string.Empty);
          

            if (SceneManager.GetActiveScene().name == "level1")
            {
                // Keeps the higher coin total. A missing key reads as 0, so the first finish
                // stores any positive count.
                if (PlayerPrefs.GetInt("coingained_level1") < GamecontrolUI.coinnumber)
                {
                    PlayerPrefs.SetInt("coingained_level1", GamecontrolUI.coinnumber);
                }

                // A lower place is better, and a stored 0 means no place has been saved yet. For
                // example, stored 3 and finished 2 saves 2.
                if (PlayerPrefs.GetInt("position_level1") > GamecontrolUI.finalranking || PlayerPrefs.GetInt("position_level1") == 0)
                {
                    PlayerPrefs.SetInt("position_level1", GamecontrolUI.finalranking);

                }



                // Places 1 to 3 count as a win, and places 4 and 5 as a loss.
                if (GamecontrolUI.finalranking < 4)
                {
                    GamecontrolUI.iswin = true;


                    // The unlock count is only ever raised here. The check reads the static
                    // Levelselection value, not PlayerPrefs.
                    if (Levelselection.levelunlockednumber < 1)
                    {
                        PlayerPrefs.SetInt("levelunlockednumber", 1);

                    }
                }

                else
                {
                    GamecontrolUI.islose = true;

                }

            }
            else if (SceneManager.GetActiveScene().name == "level2")
            {
                if (PlayerPrefs.GetInt("coingained_level2") < GamecontrolUI.coinnumber)
                {
                    PlayerPrefs.SetInt("coingained_level2", GamecontrolUI.coinnumber);
                }

                // Level2 is won when the timer still has time left on reaching the finish,
                // whatever the place.
                if (Timer.time > 0f)
                {
                    GamecontrolUI.iswin = true;

                    if (Levelselection.levelunlockednumber < 2)
                    {
                        PlayerPrefs.SetInt("levelunlockednumber", 2);
                    }
                }
                else
                {
                    // A loss in level2 writes 1 only when the stored place is 0 or already 1.
                    if (PlayerPrefs.GetInt("position_level2") == 0 || PlayerPrefs.GetInt("position_level2") == 1)
                    {
                        PlayerPrefs.SetInt("position_level2", 1);
                    }

                    GamecontrolUI.islose = true;
                }
            }
            else if (SceneManager.GetActiveScene().name == "level3")
            {
                // Read again here so the saved place matches the Text at the moment of finishing,
                // not the value taken in the last Update.
                GamecontrolUI.finalranking = int.Parse(positionb.GetComponent<Text>().text);

                if (PlayerPrefs.GetInt("coingained_level3") < GamecontrolUI.coinnumber)
                {
                    PlayerPrefs.SetInt("coingained_level3", GamecontrolUI.coinnumber);
                }

                if (PlayerPrefs.GetInt("position_level3") > GamecontrolUI.finalranking || PlayerPrefs.GetInt("position_level3") == 0)
                {
                    PlayerPrefs.SetInt("position_level3", GamecontrolUI.finalranking);
                }

                // As in level1, places 1 to 3 win.
                if (GamecontrolUI.finalranking < 4)
                {
                    GamecontrolUI.iswin = true;

                    if (Levelselection.levelunlockednumber < 2)
                    {
                        PlayerPrefs.SetInt("levelunlockednumber", 2);
                    }
                }
                else
                {
                    GamecontrolUI.islose = true;
                }
            }
        }
    }
}
