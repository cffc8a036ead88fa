/*
 * Loads each level's saved finishing position and coin count from PlayerPrefs into static fields
 * once in Start, then rewrites the results panel from those fields every frame. Each level's row
 * (position text, its levelnum entry and coin text) is shown only when its position counts as
 * recorded, and hidden otherwise. Missing keys read as 0, so levels with no saved result stay
 * hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class Achivement : MonoBehaviour
{
    /// <summary>
    /// Indexed by level: element 0 is level 1, 1 is level 2 and 2 is level 3, so it needs at least
    /// three entries.
    /// </summary>
    [SerializeField] private GameObject[] levelnum;
    [SerializeField] private GameObject p_level1;
    [SerializeField] private GameObject p_level2;
    [SerializeField] private GameObject p_level3;
    [SerializeField] private GameObject coin_level1;
    [SerializeField] private GameObject coin_level2;
    [SerializeField] private GameObject coin_level3;
 
    /// <summary>
    /// Static, so other code can read or set these, and Update shows any change on the next frame.
    /// </summary>
    public static int position_level1;
    public static int position_level2;
    public static int position_level3;
    public static int coingained_level1;
    public static int coingained_level2;
    public static int coingained_level3;
    void Start()
    {
        
        position_level1 = PlayerPrefs.GetInt("position_level1");
        position_level2 = PlayerPrefs.GetInt("position_level2");
        position_level3 = PlayerPrefs.GetInt("position_level3");
        coingained_level1 = PlayerPrefs.GetInt("coingained_level1");
        coingained_level2 = PlayerPrefs.GetInt("coingained_level2");
        coingained_level3 = PlayerPrefs.GetInt("coingained_level3");

    }

    
    void Update()
    {
        Debug.Log(position_level2);
        p_level1.GetComponent<Text>().text = position_level1.ToString();
        // Level 2 stores an outcome rather than a place: 2 shows Winner and 1 shows Loser.
        if (position_level2 == 2)
        {
            p_level2.GetComponent<Text>().text = "Winner";
        }

        if (position_level2 == 1)
        {
            p_level2.GetComponent<Text>().text = "Loser";
        }
        
        p_level3.GetComponent<Text>().text = position_level3.ToString();
       
        // A position of 0 means no saved result, as on a first run where the key is absent.
        if (position_level1 > 0)
        {
            p_level1.SetActive(true);
            levelnum[0].SetActive(true);
            coin_level1.SetActive(true);
            coin_level1.GetComponent<Text>().text = coingained_level1.ToString();
        }
        else
        {
            p_level1.SetActive(false);
            levelnum[0].SetActive(false);
            coin_level1.SetActive(false);
        }
        // Any level-2 value other than 1 or 2 hides the row, and its text keeps whatever was last
        // written.
        if (position_level2 == 2 || position_level2 == 1)
        {
            p_level2.SetActive(true);
            levelnum[1].SetActive(true);
            coin_level2.SetActive(true);
            coin_level2.GetComponent<Text>().text = coingained_level2.ToString();
        }
        else
        {
            p_level2.SetActive(false);
            levelnum[1].SetActive(false);
            coin_level2.SetActive(false);
        }
        if (position_level3 > 0)
        {
            p_level3.SetActive(true);
            levelnum[2].SetActive(true);
            coin_level3.SetActive(true);
            coin_level3.GetComponent<Text>().text = coingained_level3.ToString();
        }
        else
        {
            p_level3.SetActive(false);
            levelnum[2].SetActive(false);
            coin_level3.SetActive(false);
        }
        




    }
}
