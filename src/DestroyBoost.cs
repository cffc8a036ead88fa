using UnityEngine;

public class DestroyBoost : MonoBehaviour
{
    AudioSource boost_Audiosource;
    public AudioClip boostpick;
    // Start is called before the first frame update
    void Start()
    {
        // Plays on a shared AudioSource, so the sound keeps playing after this pickup is
        // destroyed.
        boost_Audiosource = GameObject.Find("boostpick").GetComponent<AudioSource>();
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
       if(other.gameObject.tag == "Player")
        {
            boost_Audiosource.PlayOneShot(boostpick);
            Destroy(gameObject);
        }

    }
}
