/*
 * Runs the main menu. Awake prepares the ad networks; Start shows a loading screen with its own
 * banner, and Invoke swaps it for the menu panel three seconds later. Most public methods, hooked
 * to buttons, either hide the menu to open one sub-panel with its own tagged native banner, or
 * close that panel, remove its tag and bring the menu back. Coins are stored under "Addcoins": a
 * finished rewarded video adds 40, and the level-unlock purchase spends 200 and sets the "5" key
 * that the level-selection screen reads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class loading : MonoBehaviour {


	//******Public******//
	public GameObject mainmenu;
	public GameObject loadingscreen;
	public GameObject quitpannel;
	public GameObject settinpan;
	public GameObject shoppannel;
	public GameObject freepannel;
	public GameObject levelunlocpan;
	public GameObject removeaddpann;
	public GameObject NetWorkError;
	/// <summary>
	/// Panel opened when an unlock is attempted with fewer than 200 coins.
	/// </summary>
	public GameObject levelyescoin;
	public Image slide;
	//******Private******//

	private int userscore;
	public Text coins;

	//******Main_Panels*******//
	void Awake ()
	{
		// The rewarded video is requested in Awake, before Start, so RwardedVideoButton can later
		// find it through isRewardedVideoReady.
		admob.Admob.Instance().loadRewardedVideo("<ADMOB_REWARDED_VIDEO_ID>");

		admob.Admob.Instance ().initAdmob ("","<ADMOB_INTERSTITIAL_ID>");
		Advertisement.Initialize ("<UNITY_ADS_GAME_ID>");
		
	}

	void Start ()
	{
		// Clears the level-selection banner tag in case it is still showing when this scene opens.
		admob.Admob.Instance ().removeNativeBanner ("levelsel");
		StartApp.StartAppWrapper.showSplash();
		StartApp.StartAppWrapper.loadAd();
		
		Time.timeScale = 1;
		AudioListener.volume = 1;
	
		// Same "V" mapping as on the level screen: 1 mutes, 2 is full volume, and anything else
		// keeps 1.
		if(PlayerPrefs.GetInt("V")==1)
		{
			AudioListener.volume =0;
		}
		if(PlayerPrefs.GetInt("V")==2)
		{
			AudioListener.volume =1;
		}
		

		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			admob.Admob.Instance ().showNativeBannerRelative ( new admob.AdSize (580, 250), admob.AdPosition.TOP_CENTER, 0,"<ADMOB_NATIVE_BANNER_ID>","mainloadind");
			
		}
		loadingscreen.SetActive (true);
		mainmenu.SetActive (false);
		// mainpanel1 runs after three seconds of scaled time; the time scale is set to 1 above so
		// that delay holds.
		Invoke ("mainpanel1", 3);
		
		
	}

	//*********Coin_Counter********//

	void Update ()
	{
		// Reads the total every frame, so the label follows changes made by HandleShowResult or
		// levelyes. The current userscore is the fallback for a missing key, and it starts at 0.
		userscore = PlayerPrefs.GetInt ("Addcoins", userscore);
		coins.text = userscore.ToString ();
		
	}

	//*********Main_Panel_Deactive*******//

	void mainpanel1 ()
	{

		// Removes the quit and loading-screen tags, then shows the main-menu banner tagged "main"
		// unless ads are unlocked.
		admob.Admob.Instance ().removeNativeBanner ("quit");
		admob.Admob.Instance ().removeNativeBanner ("mainloadind");
		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			admob.Admob.Instance ().showNativeBannerRelative ( new admob.AdSize (280, 250), admob.AdPosition.TOP_RIGHT, 0,"<ADMOB_NATIVE_BANNER_ID>","main");
			
		}
		mainmenu.SetActive (true);
		loadingscreen.SetActive (false);
		
		 

	}

	//********On_Play_Button*******//
	public void onplay ()
	{
		admob.Admob.Instance ().removeNativeBanner ("main");
		SceneManager.LoadScene ("tubeselection");
		

	}

	//********Rating********//

	public void rateus ()
	{
		
		Application.OpenURL("https://apps.example/details?id=com.example.waterslide.simulator");


	}

	//*******More_Kids_Games******//

	public void more ()
	{
		Application.OpenURL("https://apps.example/search?q=examplegames&c=apps");

	}

	//*********QuitPanel*********//

	public void quitpan ()
	{
		// Each panel opener follows the same order: remove "main", add a panel banner only when
		// ads are not unlocked, then swap panels. The matching close method removes that same tag
		// string, so both methods of a pair must use identical tags.
		admob.Admob.Instance ().removeNativeBanner ("main");
		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			admob.Admob.Instance ().showNativeBannerRelative ( new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_LEFT, 0,"<ADMOB_NATIVE_BANNER_ID>","quit");
			
		}
		quitpannel.SetActive (true);
		mainmenu.SetActive (false);
	}

	//***********QuitYes***********//

	public void onyes ()
	{
		Application.Quit();
	}

	//***********QuitBack***********//

	public void onno ()
	{
		admob.Admob.Instance ().removeNativeBanner ("quit");
		quitpannel.SetActive (false);
		mainmenu.SetActive (true);
	}

	//***********Setting_Pann*********//

	public void settingpannn ()
	{
		admob.Admob.Instance ().removeNativeBanner ("main");
		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			admob.Admob.Instance ().showNativeBannerRelative ( new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_LEFT, 0,"<ADMOB_NATIVE_BANNER_ID>","setting");
			
		}
		settinpan.SetActive (true);
		mainmenu.SetActive (false);


	}

	//*********Setting_Back************//

	public void setingback ()
	{
		admob.Admob.Instance ().removeNativeBanner ("setting");
		settinpan.SetActive (false);
		mainmenu.SetActive (true);

	}

	//*********Shop_pann***********//

	public void shoppan ()
	{
		admob.Admob.Instance ().removeNativeBanner ("main");
		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			admob.Admob.Instance ().showNativeBannerRelative ( new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_LEFT, 0,"<ADMOB_NATIVE_BANNER_ID>","shoppannel");
			
		}
		shoppannel.SetActive (true);
		mainmenu.SetActive (false);

	}

	//*********Shop_Back**********//

	public void shopback ()
	{
		admob.Admob.Instance ().removeNativeBanner ("shoppannel");
		shoppannel.SetActive (false);
		mainmenu.SetActive (true);
	}

	//********Free_pann**********//

	public void freepan ()
	{
		admob.Admob.Instance ().removeNativeBanner ("main");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			admob.Admob.Instance ().showNativeBannerRelative ( new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_LEFT, 0,"<ADMOB_NATIVE_BANNER_ID>","freepannel");
			
		}
		freepannel.SetActive (true);
		mainmenu.SetActive (false);

	}

	//********Add Video Button*******//
 	
	public void RwardedVideoButton ()
	{
		admob.Admob.Instance ().removeNativeBanner ("freepannel");
		// The Unity Ads video is tried first, with AdMob as the fallback; if neither has a video
		// ready, the network error panel opens.
		Advertisement.Initialize ("<UNITY_ADS_GAME_ID>");
		Debug.Log (Advertisement.IsReady ("rewardedVideo"));
		if (Advertisement.IsReady ("rewardedVideo")) {
			// Coins are paid only through HandleShowResult, and only for a finished video.
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		} else {
			if (admob.Admob.Instance ().isRewardedVideoReady ()) {
				// The AdMob video reports its result to HandleShowResult too, so it pays the same coins.
				var options = new ShowOptions { resultCallback = HandleShowResult };
				admob.Admob.Instance ().showRewardedVideo (options);
				// A new AdMob video is requested right after one is shown, so the next press can
				// find one ready.
				admob.Admob.Instance().loadRewardedVideo("<ADMOB_REWARDED_VIDEO_ID>");
			} else {
				NetWorkError.SetActive (true);
			}
		}
	}

	//********Reward video Result*******//

	void HandleShowResult (ShowResult result)
	{
		// Only Finished pays, adding 40 to the stored total (for example, 160 becomes 200).
		// Skipped pays nothing, and Failed opens the network error panel.
		switch (result) {
		case ShowResult.Finished:

			PlayerPrefs.SetInt ("Addcoins", PlayerPrefs.GetInt ("Addcoins") + 40);
			break;
		case ShowResult.Skipped:
			break;
		case ShowResult.Failed:

			NetWorkError.SetActive (true);
			break;
		}
	}

	//********NetWork Ok********//

	public void networkok ()
	{
		NetWorkError.SetActive (false);


	}

	//********Free Yes********//

	public void freeyes ()
	{
		admob.Admob.Instance ().removeNativeBanner ("freepannel");
		freepannel.SetActive (false);
		mainmenu.SetActive (true);
	

	}

	//********Free No********//

	public void freeno ()
	{

		admob.Admob.Instance ().removeNativeBanner ("freepannel");
		freepannel.SetActive (false);
		mainmenu.SetActive (true);

	}

	//********Level Unlock_Pannel*******//
	public void levelpan ()
	{
		admob.Admob.Instance ().removeNativeBanner ("mainloadind");

		admob.Admob.Instance ().removeNativeBanner ("main");
		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			admob.Admob.Instance ().showNativeBannerRelative ( new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_LEFT, 0,"<ADMOB_NATIVE_BANNER_ID>","lvlpannel");
			
		}
		levelunlocpan.SetActive (true);
		mainmenu.SetActive (false);

	}

	//*********Level Yes********//
	public void levelyes ()
	{

		// At exactly 200 coins the purchase goes through and leaves 0. The else-if covers every
		// other case, so with 199 only the not-enough-coins panel opens.
		if (PlayerPrefs.GetInt ("Addcoins") >= 200) {
	
			
			// levlselection.Start checks this key after all the per-level keys, so it unlocks all
			// 15 buttons.
			PlayerPrefs.SetInt ("5", 1);
			userscore = PlayerPrefs.GetInt ("Addcoins");
			userscore = userscore - 200;
			PlayerPrefs.SetInt ("Addcoins", userscore);
			admob.Admob.Instance ().removeNativeBanner ("lvlpannel");
			levelunlocpan.SetActive (false);
			// Reloading the menu scene reruns Start, so the loading screen appears again.
			Application. LoadLevel ("mainmenu");
	
	
	
		} else if (PlayerPrefs.GetInt ("Addcoins") < 200) {
			levelyescoin.SetActive (true);
	
		}
	

	}

	//*********Level Yes Coin Back*******//

	public void levelyesback ()
	{
		// Returns to the unlock panel; its "lvlpannel" banner was not removed and stays in place.
		levelyescoin.SetActive (false);
		levelunlocpan.SetActive (true);

	}

	//********Level NO********//

	public void levelno ()
	{
		admob.Admob.Instance ().removeNativeBanner ("lvlpannel");
		levelunlocpan.SetActive (false);
		mainmenu.SetActive (true);
	}

	//***********Remove Add Pannel*******//
	public void removeaddpan ()
	{
		admob.Admob.Instance ().removeNativeBanner ("main");
		
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			admob.Admob.Instance ().showNativeBannerRelative ( new admob.AdSize (280, 250), admob.AdPosition.BOTTOM_LEFT, 0,"<ADMOB_NATIVE_BANNER_ID>","removeaddpannel");
			
		}
		removeaddpann.SetActive (true);
		mainmenu.SetActive (false);

	}

	//**********Remove pann Yes**********//
	public void removeaddyes ()
	{

		admob.Admob.Instance ().removeNativeBanner ("removeaddpannel");
		

	}

	//**********Remove pann No**********//
	public void removeaddno ()
	{
		admob.Admob.Instance ().removeNativeBanner ("removeaddpannel");
		removeaddpann.SetActive (false);
		mainmenu.SetActive (true);
	}

	//*******On VOlume*******//
	
	public void volon ()
	{
		// Stores 1 under "V"; both Start methods read this back as muted.
		AudioListener.volume = 0;
		PlayerPrefs.SetInt("V",1);
	}

	//******Off Volume*******//
	
	public void voloff ()
	{
		// Stores 2 under "V"; both Start methods read this back as full volume.
		AudioListener.volume = 1;
		PlayerPrefs.SetInt("V",2);
	}



}
