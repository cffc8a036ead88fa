/*
 * Coin pickup: when a Player-tagged collider enters this trigger, it plays menupick through the
 * AudioSource on Menu_pick, destroys the coin and increments GamecontrolUI.coinnumber.
 */
using UnityEngine;

public class destorycoin : MonoBehaviour
{
    private AudioSource coincollection_Audiosource;
    public AudioClip menupick;
    // Use this for initialization
    void Start()
    {
        coincollection_Audiosource = GameObject.Find("Menu_pick").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            coincollection_Audiosource.PlayOneShot(menupick);
            // Unity defers Destroy to the end of the frame, so the increment after it still runs.
            Destroy(gameObject);
            GamecontrolUI.coinnumber++;
        }
    }
}
