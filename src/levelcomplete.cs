/*
 * Ends a level when an object tagged "Player" enters this trigger. Unless ADSUNLOCK is 1, it shows
 * the "compl" native banner and at most one interstitial per scene load. It then sets
 * gamemanag.levelcomplete and sets Time.timeScale to 0. gamemanag's Update picks up the flag to
 * save progress and coins and show the complete panel.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class levelcomplete : MonoBehaviour {
    /// <summary>
    /// Reset to true in Start and cleared by whichever provider shows, so re-entering the trigger
    /// in this scene shows only the banner.
    /// </summary>
    public static bool AdOnce;
    public static bool Adpa;
    // Use this for initialization
    void Start () {
        AdOnce = true;
        Adpa = true;

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            print ("abc");
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            {
                admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "compl");
                // Uses the same provider order as gamemanag.pause: the first ready of Unity Ads,
                // Heyzap and AdMob, otherwise StartApp without a readiness check.
                if (AdOnce)
                {
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                        AdOnce = false;
                    }

                    else if (Heyzap.HZInterstitialAd.IsAvailable())
                    {
                        Heyzap.HZInterstitialAd.Show();
                        AdOnce = false;
                    }
                    else if (admob.Admob.Instance().isInterstitialReady())
                    {
                        admob.Admob.Instance().showInterstitial();
                        admob.Admob.Instance().loadInterstitial();
                        AdOnce = false;
                    }
                    else
                    {
                        StartApp.StartAppWrapper.showAd();
                        StartApp.StartAppWrapper.loadAd();
                        AdOnce = false;
                    }

                }
            }
            // gamemanag.levelcomplete here is gamemanag's static int, not this class. gamemanag's
            // Update reads it and clears it.
            gamemanag.levelcomplete = 1;
            Time.timeScale = 0;
        }
    }
}
