/*
 * Stores in a static, starting at 0, the number in the name of the last ranking-tagged trigger
 * this object left; that name must parse as an integer.
 */
using UnityEngine;

public class enemy3Ranking : MonoBehaviour
{
    public static int enemy3_Current_pos;
    // Use this for initialization
    void Start()
    {
        enemy3_Current_pos = 0;
    }


    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "ranking")
        {
            enemy3_Current_pos = int.Parse(other.gameObject.name);
        }
    }
}
