using UnityEngine;

public class Enemy1Ranking : MonoBehaviour
{
    public static int enemy1_Current_pos;
    // Start is called before the first frame update
    void Start()
    {

        enemy1_Current_pos = 0;


    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "ranking")
        {
            // Objects tagged "ranking" need an integer name, or int.Parse throws.
            enemy1_Current_pos = int.Parse(other.gameObject.name);
        }
    }
}
