/*
 * Runs one gameplay scene. On load it reads the chosen level number from PlayerPrefs, activates
 * that level's geometry, slide and plane, and places the player at a start point. Each frame it
 * polls the static flags coinpick, levelcomplete and levelfailed, which hitcheck and levelcomplete
 * set from trigger events. It turns them into score, saved progress and coins, or an open result
 * panel, and clears each flag after handling it. The public methods serve pause, resume, restart,
 * next and home. Pausing sets Time.timeScale to 0, and native banners are removed by the tags
 * "pause", "fail" and "compl" that the three scripts show them under.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class gamemanag : MonoBehaviour
{
    public Text coin;
    /// <summary>
    /// Coins picked up in this run. Start resets it to 0, and on completion it is replaced by the
    /// run total plus the saved coin total.
    /// </summary>
    public static int userscore;
    /// <summary>
    /// True until pause shows its first interstitial. Start sets it again on each scene load, so
    /// pause shows at most one interstitial per load. hitcheck and levelcomplete keep their own
    /// flags of the same name.
    /// </summary>
    public static bool AdOnce;
    public static bool Adpa;
    public Text lvlcoin;  
    public GameObject levelcompletePanel;
    public  GameObject player;
    public GameObject animationplayer;
    public GameObject levelfailedpanel;
    /// <summary>
    /// Level geometry roots. Start activates one or two of them per level, and levels above 10
    /// reuse them in new combinations.
    /// </summary>
    public GameObject levl1object, level2object, level3object, level4object,level5object,level6object,level7object,level8object,level9object,level10object,level16;
    public GameObject player1, player2;
    public GameObject resumePanel;
    public GameObject plane1, plane2, plane3, plane4, plane5, plane6, plane7, plane8, plane9, plane10;
    public GameObject level1starting, level2starting, level3starting, level4starting, level5starting, level6starting, level7starting, level8starting, level9starting, level10starting;
    public GameObject slide1, slide2, slide3, slide4,slide5;
    /// <summary>
    /// Set to 1 by hitcheck per coin. Update adds one to the score and resets it, so two pickups in
    /// the same frame count as one.
    /// </summary>
    public static int coinpick = 0;
    /// <summary>
    /// Set to 1 by levelcomplete's trigger and polled by Update, which handles it once and sets it
    /// back to 0.
    /// </summary>
    public static int levelcomplete;
    /// <summary>
    /// Set to 1 by hitcheck after the third hit. Update opens the failed panel and clears it.
    /// </summary>
    public static int levelfailed;
    /// <summary>
    /// Level number read from the "level" key in Start. It picks the layout there and the progress
    /// key in levelcomp.
    /// </summary>
    int getLevel;
    int levlcompchecker;
    /// <summary>
    /// Life icons that hitcheck hides one per hit through its mng reference.
    /// </summary>
    public GameObject life1, life2, life3, Music;



    // Use this for initialization
    void Start()
    
    {
        // Statics outlive scene loads, so they are reset here to allow one interstitial again in
        // this scene.
        AdOnce = true;
        Adpa = true;
        AudioListener.volume = 1f;

        // A saved "V" of 1 mutes all audio and 2 restores full volume. Any other value keeps the
        // volume of 1 set above.
        if (PlayerPrefs.GetInt("V") == 1)
        {
            AudioListener.volume = 0f;
        }
        if (PlayerPrefs.GetInt("V") == 2)
        {
            AudioListener.volume = 1f;
        }
        // Removes any native banner shown under the "lvlselload" tag before play begins.
        admob.Admob.Instance ().removeNativeBanner ("lvlselload");
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // GetInt returns 0 when the key is missing. A value of 0, or any value outside 1 to 16,
        // matches no branch below, so no level objects are activated and the player stays where
        // the scene placed it.
        getLevel = PlayerPrefs.GetInt("level");
        // Normal time is restored here because pause and the trigger scripts set it to 0, and
        // onrestart, onnext and home load scenes without setting it back.
        Time.timeScale = 1;
        levlcompchecker = 0;
        userscore = 0;
        // After 5 seconds of scaled game time, off swaps the player for animationplayer. Pausing
        // with timeScale 0 delays it.
        Invoke("off", 5);
        if (getLevel == 1)
        {
            levl1object.SetActive(true);
            slide1.SetActive(true);
            plane1.SetActive(true);
            player.transform.position = level1starting.transform.position;
            player.transform.rotation = level1starting.transform.rotation;
        }
        else if (getLevel == 2)
        {
            slide2.SetActive(true);
            level2object.SetActive(true);
            plane2.SetActive(true);
            player.transform.position = level2starting.transform.position;
            player.transform.rotation = level2starting.transform.rotation;
        }
        else if (getLevel == 3)
        {
            slide3.SetActive(true);
            level3object.SetActive(true);
            plane3.SetActive(true);
            player.transform.position = level3starting.transform.position;
            player.transform.rotation = level3starting.transform.rotation;
        }
        else if (getLevel == 4)
        {
            slide4.SetActive(true);
            level4object.SetActive(true);
            plane4.SetActive(true);
            player.transform.position = level4starting.transform.position;
            player.transform.rotation = level4starting.transform.rotation;
        }

        else if (getLevel == 5)
        {
            slide5.SetActive(true);
            level5object.SetActive(true);
            // Levels 5, 6, 7, 10 and 13 activate two geometry roots at once.
            level2object.SetActive(true);
            plane5.SetActive(true);
            player.transform.position = level5starting.transform.position;
            player.transform.rotation = level5starting.transform.rotation;
        }
        else if (getLevel == 6)
        {
            slide1.SetActive(true);
            level4object.SetActive(true);
            level10object.SetActive(true);
            plane6.SetActive(true);
            player.transform.position = level6starting.transform.position;
            player.transform.rotation = level6starting.transform.rotation;
        }
        else if (getLevel == 7)
        {
            slide2.SetActive(true);
            plane7.SetActive(true);
            level2object.SetActive(true);
            level7object.SetActive(true);
            player.transform.position = level7starting.transform.position;
            player.transform.rotation = level7starting.transform.rotation;
        }
        else if (getLevel == 8)
        {
            slide3.SetActive(true);
            level8object.SetActive(true);
            plane8.SetActive(true);
            player.transform.position = level8starting.transform.position;
            player.transform.rotation = level8starting.transform.rotation;
        }
        else if (getLevel == 9)
        {
            slide4.SetActive(true);
            plane9.SetActive(true);
            level9object.SetActive(true);
            player.transform.position = level9starting.transform.position;
            player.transform.rotation = level9starting.transform.rotation;
        }
        else if (getLevel == 10)
        {
            slide5.SetActive(true);
            plane10.SetActive(true);
            level4object.SetActive(true);
            level10object.SetActive(true);
            player.transform.position = level10starting.transform.position;
            player.transform.rotation = level10starting.transform.rotation;
        }
        else if (getLevel == 11)
        {
            // Levels 11 to 16 reuse other levels' planes, slides and geometry, and all of them
            // start from level1starting. For example, level 13 uses plane7, slide3 and the level4
            // and level10 roots.
            plane3.SetActive(true);
            slide1.SetActive(true);
            levl1object.SetActive(true);
            player.transform.position = level1starting.transform.position;
            player.transform.rotation = level1starting.transform.rotation;
        }
        else if (getLevel == 12)
        {
            plane1.SetActive(true);
            slide2.SetActive(true);
            level2object.SetActive(true);
            player.transform.position = level1starting.transform.position;
            player.transform.rotation = level1starting.transform.rotation;
        }
        else if (getLevel == 13)
        {
            plane7.SetActive(true);
            slide3.SetActive(true);
            level4object.SetActive(true);
            level10object.SetActive(true);
            player.transform.position = level1starting.transform.position;
            player.transform.rotation = level1starting.transform.rotation;
        }
        else if (getLevel == 14)
        {
            plane9.SetActive(true);
            slide4.SetActive(true);
            level3object.SetActive(true);
            player.transform.position = level1starting.transform.position;
            player.transform.rotation = level1starting.transform.rotation;
        }
        else if (getLevel == 15)
        {
            plane10.SetActive(true);
            slide5.SetActive(true);
            level9object.SetActive(true);
            player.transform.position = level1starting.transform.position;
            player.transform.rotation = level1starting.transform.rotation;
        }
        else if (getLevel == 16)
        {
            level16.SetActive(true);
            plane3.SetActive(true);
            slide1.SetActive(true);
            player.transform.position = level1starting.transform.position;
            player.transform.rotation = level1starting.transform.rotation;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Update runs even while Time.timeScale is 0, so these flags are still handled after a
        // trigger has frozen the game.
        if (coinpick == 1)
        {
            userscore++;
            coin.text = "" + userscore;
            coinpick = 0;
           
        }
        if (levelcomplete == 1)
        {
            // Marks the current level as completed before the coin totals are touched.
            levelcomp();
            levlcompchecker = 1;
            int savedCoins = PlayerPrefs.GetInt("Addcoins");
            // The panel shows only this run's coins, and the saved total is added afterwards. For
            // example, 7 coins picked up with 40 saved shows "7", stores 47 under "Addcoins" and
            // leaves userscore at 47.
            lvlcoin.text = userscore.ToString();
            userscore = userscore + savedCoins;
            PlayerPrefs.SetInt("Addcoins", userscore);
            levelcompletePanel.SetActive(true);
            
           
            // Cleared so the panel and the coin save happen once per completion, not every frame.
            levelcomplete = 0;
        }
      
        if (levelfailed == 1)
        {
            levelfailedpanel.SetActive(true);
            levelfailed = 0;
        }
      
    }


    /// <summary>
    /// Removes banners under all three tags so none stays on screen after the scene change, then
    /// loads level selection with its restart flag set.
    /// </summary>
    public void onrestart()
    {
        admob.Admob.Instance ().removeNativeBanner ("pause");
        admob.Admob.Instance ().removeNativeBanner ("fail");
        admob.Admob.Instance ().removeNativeBanner ("compl");
        // Static flag read by levlselection's Start, which shows its loading panel and then loads
        // "scene 1".
        levlselection.restart = 1;
        // LoadScene takes effect after the current frame, so the next line still runs on this
        // scene's panel. Time.timeScale is left as it is.
        SceneManager.LoadScene("levelselection");
        levelfailedpanel.SetActive(false);
    }
    /// <summary>
    /// Removes only the "compl" banner, then loads level selection without setting its restart
    /// flag.
    /// </summary>
    public void onnext()
    {
        admob.Admob.Instance ().removeNativeBanner ("compl");
        SceneManager.LoadScene("levelselection");
    }
    public void pause()
    {
        // Time stops before any ad is shown and stays stopped until onresume.
        Time.timeScale = 0;
        // An ADSUNLOCK value of 1 skips every ad, but the resume panel still opens.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if(AdOnce)
            {
                // Providers are tried in order and the first ready one is shown. StartApp is the
                // fallback and is shown without a readiness check. Each branch clears AdOnce, so
                // later pauses in this scene show only the native banner.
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
                // Requests the next AdMob interstitial right after showing this one, so one can be
                // ready for a later call.
                admob.Admob.Instance().loadInterstitial();
                AdOnce=false;
                }
                else {StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
                AdOnce=false;}
                
            }
            // The native banner is shown on every pause under the "pause" tag, which onresume,
            // onrestart and home remove.
            admob.Admob.Instance ().showNativeBannerRelative (new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "pause");
        }
        resumePanel.SetActive(true);



    }
    public void onresume()
    {
        admob.Admob.Instance ().removeNativeBanner ("pause");
        admob.Admob.Instance ().removeNativeBanner ("fail");
        admob.Admob.Instance ().removeNativeBanner ("compl");
        Time.timeScale = 1;
        resumePanel.SetActive(false);
    }
    /// <summary>
    /// Unlike pause, this shows an AdMob interstitial whenever one is ready, with no AdOnce limit,
    /// then loads the main menu. Time.timeScale is not reset here.
    /// </summary>
    public void home()
    {
        admob.Admob.Instance ().removeNativeBanner ("pause");
        admob.Admob.Instance ().removeNativeBanner ("fail");
        admob.Admob.Instance ().removeNativeBanner ("compl");
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1 )
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
        }



            SceneManager.LoadScene("mainmenu");
    }

    /// <summary>
    /// Called once by the Invoke in Start. It enables animationplayer and disables player, and
    /// nothing here swaps them back.
    /// </summary>
    void off()
    {
        animationplayer.SetActive(true);
        player.SetActive(false);
    }
    /// <summary>
    /// Stores 1 under "level" plus the level number, so completing level 12 sets "level12". Numbers
    /// outside 1 to 16 write nothing. Update calls it when it sees the completion flag.
    /// </summary>
    public void levelcomp()
    {
        if (getLevel == 1)
        {

            PlayerPrefs.SetInt("level1",1);

        }
        else if (getLevel == 2)
        {
          
            PlayerPrefs.SetInt("level2",1);

        }
        else if (getLevel == 3)
        {
            PlayerPrefs.SetInt("level3", 1);
        }
              
        else if (getLevel == 4)
        {
            PlayerPrefs.SetInt("level4", 1);
        }
              
        else if (getLevel == 5)
        {
            PlayerPrefs.SetInt("level5", 1);
        }
              
        else if (getLevel == 6)
        {
            PlayerPrefs.SetInt("level6", 1);
        }
              
        else if (getLevel == 7)
        {
            PlayerPrefs.SetInt("level7", 1);
        }
              
        else if (getLevel == 8)
        {
            PlayerPrefs.SetInt("level8", 1);
        }
              
        else if (getLevel == 9)
        {
           

            PlayerPrefs.SetInt("level9", 1);
        }
              
        else if (getLevel == 10)
        {
            PlayerPrefs.SetInt("level10", 1);
        }
              
        else if (getLevel == 11)
        {
            PlayerPrefs.SetInt("level11", 1);
        }
              
        else if (getLevel == 12)
        {
            PlayerPrefs.SetInt("level12", 1);
        }
              
        else if (getLevel == 13)
        {
        
            PlayerPrefs.SetInt("level13", 1);
        }
              
        else if (getLevel == 14)
        {
            PlayerPrefs.SetInt("level14", 1);
        }
              
        else if (getLevel == 15)
        {
            PlayerPrefs.SetInt("level15", 1);
        }
              
        else if (getLevel == 16)
        {
            PlayerPrefs.SetInt("level16",1);
        }
              

    }
}
