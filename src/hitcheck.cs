/*
 * Turns trigger contacts on this object's collider into game events. A "Hit" contact plays sound
 * 1, counts the hit, hides the matching life icon on gamemanag and updates the counter text. The
 * third hit shows the "fail" banner and at most one interstitial unless ads are unlocked, then
 * sets gamemanag.levelfailed and freezes time. A "coin" contact raises gamemanag.coinpick, which
 * gamemanag's Update turns into score.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class hitcheck : MonoBehaviour {
	public Text hitcount;
	public GameObject partic;
	public GameObject[] life1;
	/// <summary>
	/// The scene's gamemanag. Its life1 to life3 fields, not this class's life1 array, are the
	/// icons hidden per hit.
	/// </summary>
	public gamemanag mng;
    public static bool AdOnce;
    public static bool Adpa;


    public GameObject sound;
	/// <summary>
	/// Hits taken since Start. It belongs to the instance, so a reloaded scene begins at 0.
	/// </summary>
	private int count ;
    // Use this for initialization
    void Start()
    {
        AdOnce = true;
        Adpa = true;

        // If no object has the "soundcontol" tag, sound is null and the first hit or coin contact
        // throws.
        sound = GameObject.FindGameObjectWithTag ("soundcontol");
		count = 0;



	}
	
	// Update is called once per frame
	void Update () {
	}



    void OnTriggerEnter(Collider other)
    {
		print ("abc");
        if (other.gameObject.tag == "Hit")

        {
			sound.GetComponent<soundmanager> ().OnSoundPlay (1);
			count = count + 1;
			// Counts 1, 2 and 3 hide life1, life2 and life3 in turn, and higher counts hide
			// nothing more.
			if (count == 1) {

				mng.life1.SetActive (false);
			}
			if (count == 2) {
				mng.life2.SetActive (false);
			}
			if (count == 3) {
				mng.life3.SetActive (false);
			}
			hitcount.text = "" + count;
            // Because the test is >= 3, a contact after the third would run the failure steps
            // again, banner included.
            if (count >= 3)
            {
                if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
                {
                                            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "fail");
                                            // This class's own AdOnce, reset in Start, limits it
                                            // to one interstitial per scene load. Providers are
                                            // tried in the same order as in gamemanag.pause.
                                            if(AdOnce)
                                            {
                                                if(Advertisement.IsReady())
                                                {
                                                Advertisement.Show();
                                                AdOnce=false;
                                                }
                                                
                                                else if(Heyzap.HZInterstitialAd.IsAvailable())
                                                {
                                                Heyzap.HZInterstitialAd.Show();
                                                AdOnce=false;
                                                }
                                                else if(admob.Admob.Instance().isInterstitialReady())
                                                {
                                                admob.Admob.Instance().showInterstitial();
                                                admob.Admob.Instance().loadInterstitial();
                                                AdOnce=false;
                                                }
                                                else {StartApp.StartAppWrapper.showAd();
                                                StartApp.StartAppWrapper.loadAd();
                                                AdOnce=false;}
                                                
                                            }
                }
                

                // gamemanag's Update sees this flag on its next frame and opens the failed panel.
                // A timeScale of 0 stops gameplay but not Update.
                gamemanag.levelfailed = 1;
                print ("levelfailed");
                Time.timeScale = 0;
            }

        }
       // Plays the particle effect and the coin sound, and has gamemanag count the coin.
       if (other.gameObject.tag == "coin")
        {
            partic.SetActive(true);
            sound.GetComponent<soundmanager> ().OnSoundPlay (2);
            gamemanag.coinpick = 1;


        }

    }




}
