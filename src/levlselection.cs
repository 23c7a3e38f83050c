/*
 * Runs the level-selection screen. Start reads saved PlayerPrefs keys to set the audio volume,
 * choose between the selection panel and the loading panel, and lock or unlock each level button.
 * The public level methods, wired to buttons, remove this screen's native banners, may show an
 * interstitial, store the chosen number under "level" and move on to the single gameplay scene
 * "scene 1". Ads are skipped whenever "ADSUNLOCK" holds 1. The static restart flag lets outside
 * code ask, before this scene loads, for the loading coroutine to run as soon as Start executes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class levlselection : MonoBehaviour {

	/// <summary>
	/// Filled image used as a loading bar; Update keeps raising its fillAmount until it reaches 1.
	/// </summary>
	public Image slide;
	/// <summary>
	/// Static, so its value survives scene loads; Start runs the loading coroutine when it is 1 and
	/// then resets it to 0, so each request fires once.
	/// </summary>
	public static int restart=0;
	public GameObject levelselectionpanel;
	public GameObject loadingpanel;
	/// <summary>
	/// Lock overlays matched to Levels by index: entry i belongs to the button whose saved key is
	/// "level" followed by i+1. Start reads indices 0 to 14 of both arrays, so each needs at least
	/// 15 entries or an IndexOutOfRangeException stops Start.
	/// </summary>
	public GameObject[] Levellocks;
	public Button[] Levels;

	


	void Start () 
	{
		// Sets up the ad plugin with the interstitial ID before any level method asks whether an
		// interstitial is ready.
		admob.Admob.Instance ().initAdmob ("","<ADMOB_INTERSTITIAL_ID>");
		// Volume starts at 1 and the saved "V" value then overrides it: 1 mutes and 2 restores
		// full volume. Any other value, including the 0 GetInt returns for a missing key, keeps 1.
		AudioListener.volume = 1;
		if(PlayerPrefs.GetInt("V")==1)
		{
			AudioListener.volume =0;
		}
		if(PlayerPrefs.GetInt("V")==2)
		{
			AudioListener.volume =1;
		}
		
		// The coroutine's WaitForSeconds and the loading bar in Update both run on scaled time, so
		// a time scale of 0 left by an earlier scene would freeze them.
		Time.timeScale = 1;
		
				levelselectionpanel.SetActive(true);
		// With restart set, the coroutine shows the loading panel and, after its five-second wait,
		// opens the gameplay scene with no button press.
		if(restart==1)
		{
			StartCoroutine(loadingpanelOn());
			restart=0;
		}

		else
		{
			// Normal entry: the selection panel is visible and the loading panel is hidden.
			levelselectionpanel.SetActive(true);
			loadingpanel.SetActive(false);
		}
		 

		
		// Each level key unlocks its button only when its saved value is exactly 1. A missing key
		// reads as 0 and leaves the level locked. The lock overlay is shown exactly when the
		// button is not interactable.
		if(PlayerPrefs.GetInt("level1")==1)
		{
			Levels[0].interactable = true;
			Levellocks[0].gameObject.SetActive(false);
		}
		else
		{
			Levels[0].interactable =false;
			Levellocks[0].gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("level2")==1)
		{
			Levels[1].interactable = true;
			Levellocks[1].gameObject.SetActive(false);
		}
		else
		{
			Levels[1].interactable =false;
			Levellocks[1].gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level3")==1)
		{
			Levels[2].interactable = true;
			Levellocks[2].gameObject.SetActive(false);
		}
		else
		{
			Levels[2].interactable =false;
			Levellocks[2].gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level4")==1)
		{
			Levels[3].interactable = true;
			Levellocks[3].gameObject.SetActive(false);
		}
		else
		{
			Levels[3].interactable =false;
			Levellocks[3].gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level5")==1)
		{
			Levels[4].interactable = true;
			Levellocks[4].gameObject.SetActive(false);
		}
		else
		{
			Levels[4].interactable =false;
			Levellocks[4].gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level6")==1)
		{
			Levels[5].interactable = true;
			Levellocks[5].gameObject.SetActive(false);
		}
		else
		{
			Levels[5].interactable =false;
			Levellocks[5].gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level7")==1)
		{
			Levels[6].interactable = true;
			Levellocks[6].gameObject.SetActive(false);
		}
		else
		{
			Levels[6].interactable =false;
			Levellocks[6].gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level8")==1)
		{
			Levels[7].interactable = true;
			Levellocks[7].gameObject.SetActive(false);
		}
		else
		{
			Levels[7].interactable =false;
			Levellocks[7].gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level9")==1)
		{
			Levels[8].interactable = true;
			Levellocks[8].gameObject.SetActive(false);
		}
		else
		{
			Levels[8].interactable =false;
			Levellocks[8].gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level10")==1)
		{
			Levels[9].interactable = true;
			Levellocks[9].gameObject.SetActive(false);
		}
		else
		{
			Levels[9].interactable =false;
			Levellocks[9].gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level10")==1)
		{
			Levels[9].interactable = true;
			Levellocks[9].gameObject.SetActive(false);
		}
		else
		{
			Levels[9].interactable =false;
			Levellocks[9].gameObject.SetActive(true);
		}
		

		{
			if(PlayerPrefs.GetInt("level11")==1)
			{
				Levels[10].interactable = true;
				Levellocks[10].gameObject.SetActive(false);
			}
			else
			{
				Levels[10].interactable =false;
				Levellocks[10].gameObject.SetActive(true);
			}
		}

		if(PlayerPrefs.GetInt("level12")==1)
		{
			Levels[11].interactable = true;
			Levellocks[11].gameObject.SetActive(false);
		}
		else
		{
			Levels[11].interactable =false;
			Levellocks[11].gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level13")==1)
		{
			Levels[12].interactable = true;
			Levellocks[12].gameObject.SetActive(false);
		}
		else
		{
			Levels[12].interactable =false;
			Levellocks[12].gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level14")==1)
		{
			Levels[13].interactable = true;
			Levellocks[13].gameObject.SetActive(false);
		} 
		else
		{
			Levels[13].interactable =false;
			Levellocks[13].gameObject.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level15")==1)
		{
			Levels[14].interactable = true;
			Levellocks[14].gameObject.SetActive(false);
		}
		else
		{
			Levels[14].interactable =false;
			Levellocks[14].gameObject.SetActive(true);
		}

		// The "5" key is set to 1 by the coin purchase in loading.levelyes. Because this check
		// runs last, it overrides every per-level result above: all 15 buttons end up interactable
		// with their locks hidden, whatever the individual keys hold.
		if(PlayerPrefs.GetInt("5")==1)
		{

			Levels[0].interactable = true;
			Levels[1].interactable = true;
			Levels[2].interactable = true;
			Levels[3].interactable = true;
			Levels[4].interactable = true;
			Levels[5].interactable = true;
			Levels[6].interactable = true;
			Levels[7].interactable = true;
			Levels[8].interactable = true;
			Levels[9].interactable = true;
			Levels[10].interactable = true;
			Levels[11].interactable = true;
			Levels[12].interactable = true;
			Levels[13].interactable = true;
			Levels[14].interactable = true;

			Levellocks[0].gameObject.SetActive(false);			
			Levellocks[1].gameObject.SetActive(false);
			Levellocks[2].gameObject.SetActive(false);
			Levellocks[3].gameObject.SetActive(false);
			Levellocks[4].gameObject.SetActive(false);
			Levellocks[5].gameObject.SetActive(false);
			Levellocks[6].gameObject.SetActive(false);
			Levellocks[7].gameObject.SetActive(false);
			Levellocks[8].gameObject.SetActive(false);
			Levellocks[9].gameObject.SetActive(false);
			Levellocks[10].gameObject.SetActive(false);
			Levellocks[11].gameObject.SetActive(false);
			Levellocks[12].gameObject.SetActive(false);
			Levellocks[13].gameObject.SetActive(false);
			Levellocks[14].gameObject.SetActive(false);
		}

	}

	void Update () 
	{
		// Adds 0.3 per second of scaled time, so an empty bar fills in about 3.3 seconds (1 /
		// 0.3). The check stops further additions once it is full.
		if(slide.fillAmount<1)
		{
			slide.fillAmount += Time.deltaTime* 0.3f;
		}
	}


	//***********************************Load Levels***************************
	public void level1()
	{
		// Both banner tags this screen can show, "levelsel" and "lvlselload", are removed before
		// leaving.
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		// An interstitial is shown only when ads are not unlocked and one is already loaded. The
		// next one is requested straight after, so a later check can find it ready.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();

		}
		// Every level uses the same scene, so the saved "level" number is the only thing that
		// tells them apart.
		PlayerPrefs.SetInt("level",1);
		// LoadScene swaps scenes at the start of the next frame, so the coroutine started below
		// still runs up to its first yield during this frame.
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level2()
	{
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		// Same sequence as level1 with the number 2; the banner removals come in the other order,
		// but both tags are still removed.
		PlayerPrefs.SetInt("level",2);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level3()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		PlayerPrefs.SetInt("level",3);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level4()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		PlayerPrefs.SetInt("level",4);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level5()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		PlayerPrefs.SetInt("level",5);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level6()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		PlayerPrefs.SetInt("level",6);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level7()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		PlayerPrefs.SetInt("level",7);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level8()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		PlayerPrefs.SetInt("level",8);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level9()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		PlayerPrefs.SetInt("level",9);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level10()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		PlayerPrefs.SetInt("level",10);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level11()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		PlayerPrefs.SetInt("level",11);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level12()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		// Here the scene change is left to loadingpanelOn, which opens "scene 1" after its
		// five-second wait.
		PlayerPrefs.SetInt("level",12);
		StartCoroutine(loadingpanelOn());
	}

	public void level13()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		PlayerPrefs.SetInt("level",13);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level14()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		PlayerPrefs.SetInt("level",14);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level15()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		PlayerPrefs.SetInt("level",15);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void level16()
	{
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		// Stores 16 under "level"; Start manages lock state only for the first 15 buttons.
		PlayerPrefs.SetInt("level",16);
		SceneManager.LoadScene("scene 1");
		StartCoroutine(loadingpanelOn());
	}

	public void back()
	{
		// Removes both banner tags and returns to the menu scene without showing an interstitial.
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		SceneManager.LoadScene("mainmenu");
	}

	/// <summary>
	/// Shows the loading panel for five seconds, then opens the gameplay scene. It first runs the
	/// same interstitial check as the level methods. Unless ads are unlocked, it then places a
	/// native banner tagged "lvlselload" at the top centre.
	/// </summary>
	IEnumerator loadingpanelOn()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && admob.Admob.Instance().isInterstitialReady()) {
			admob.Admob.Instance().showInterstitial ();	
			admob.Admob.Instance().loadInterstitial();
			
		}
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			admob.Admob.Instance ().showNativeBannerRelative ( new admob.AdSize (580, 250), admob.AdPosition.TOP_CENTER, 0,"<ADMOB_NATIVE_BANNER_ID>","lvlselload");
			

		}

		loadingpanel.gameObject.SetActive(true);
		// Scaled time: with the time scale set to 1 in Start this is five seconds, and with a time
		// scale of 0 it would never end.
		yield return new WaitForSeconds(5);

		// Removes the banner placed above before the gameplay scene opens.
		admob.Admob.Instance ().removeNativeBanner ("lvlselload");
		SceneManager.LoadScene("scene 1");
	}

}
