using UnityEngine;

public class destorycoin : MonoBehaviour
{
    private AudioSource coincollection_Adudiosource;
    public AudioClip menupick;
    // Use this for initialization
    void Start()
    {
        // Needs a scene object named "Menu_pick" with an AudioSource. If none is found, this line
        // throws.
        coincollection_Adudiosource = GameObject.Find("Menu_pick").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            coincollection_Adudiosource.PlayOneShot(menupick);
            // Destroy takes effect at the end of the frame, so the counter line below still runs.
            Destroy(gameObject);
            GamecontrolUI.coinnumber++;
        }
    }
}
