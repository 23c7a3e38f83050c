/*
 * UI handlers for the music toggle: each one sets the global listener volume to 1, plays the
 * AudioSource on the Sound object and records the choice in PlayerPrefs under Music.
 */
using UnityEngine;
using UnityEngine.UI;

public class sound : MonoBehaviour
{

    /// <summary>
    /// Must carry an AudioSource, because Mute and Unmute look it up on every call.
    /// </summary>
    public GameObject Sound;

    
	// Use this for initialization
	void Start () {
     
    }

    // Update is called once per frame
    void Update()
    {
     
    }

    public void Mute()
    {
     
        AudioListener.volume = 1;
        Sound.gameObject.GetComponent<AudioSource>().Play();
        // Stores 0 for the muted choice, while Unmute stores 1.
        PlayerPrefs.SetInt("Music", 0);
  
    }

    public void Unmute()
    {
        AudioListener.volume = 1;
        PlayerPrefs.SetInt("Music", 1);
        Sound.gameObject.GetComponent<AudioSource>().Play();
    }


} 
