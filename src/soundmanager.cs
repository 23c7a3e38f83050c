/*
 * Plays one-shot effects, chosen by a code, through the AudioSource on the object tagged
 * soundcontol, which Start looks up once.
 */
using UnityEngine;

public class soundmanager : MonoBehaviour {

    public AudioClip coinsSound;
     public AudioClip HardelsSound;
     public GameObject cam;

    // Use this for initialization
    void Start()
    {
      
        // OnSoundPlay depends on this lookup having run and having found an object that has an
        // AudioSource.
        cam = GameObject.FindGameObjectWithTag("soundcontol");

       
    }

    // Update is called once per frame
    void Update () {
	
	}

    public void OnSoundPlay(int n)
    {
        



        // A code of 1 plays HardelsSound and 2 plays coinsSound, while any other code plays
        // nothing.
        switch (n)
        {
            case 1:
                cam.GetComponent<AudioSource>().PlayOneShot(HardelsSound);
                break;

            case 2:
                cam.GetComponent<AudioSource>().PlayOneShot(coinsSound);
                break;
        }

        
    }
}
