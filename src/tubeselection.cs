/*
 * Drives a car selection screen. NextCar and PreviousCar move a wrapping index and raise a flag,
 * and the next Update redraws the car, its specs and its buy or select button from ownership keys
 * in PlayerPrefs. UnlockCharacter spends Addcoins to mark a car as owned. Select saves the choice
 * under CarNo, then loads levelselection after a delay framed by native banners.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class tubeselection : MonoBehaviour
{

    /// <summary>
    /// cars, buy and specs are parallel arrays indexed by carselect, so buy and specs need at least
    /// as many entries as cars.
    /// </summary>
    public GameObject[] cars;

    public GameObject[] buy;

    public GameObject[] specs;

    public GameObject loadingPanel;

    public GameObject SelectBtn;

    public GameObject Sound;

    public Text coins;

    /// <summary>
    /// Index of the car on show, kept between 0 and cars.Length - 1 by the wrap logic.
    /// </summary>
    public int carselect;

    int i;
   int userscore;

   int score;

    /// <summary>
    /// Set by both NextCar and PreviousCar so that Update refreshes the display once and then
    /// clears the flag.
    /// </summary>
    bool Next;
    bool Previous;


     /// <summary>
     /// Select sets this to 1, and the loading coroutine changes scene only when it is 1.
     /// </summary>
     int setCurrentLevel;
    
    // Use this for initialization
    void Start()
    {

        carselect = 0;

        foreach (GameObject t in cars)
            t.SetActive(false);

        // At start only the first car is visible, and buy and specs keep their scene state until
        // the first navigation.
        cars[carselect].SetActive(true);

        AudioListener.volume = 1;
        // A V value of 1 mutes all audio and 2 restores full volume, while any other value leaves
        // the volume at 1.
        if (PlayerPrefs.GetInt("V") == 1)
        {
            AudioListener.volume = 0;
        }
        if (PlayerPrefs.GetInt("V") == 2)
        {
            AudioListener.volume = 1;
        }

    }

    // Update is called once per frame
    void Update()
    {

       

        if (Next)
        {

            foreach (GameObject t in cars)
                t.SetActive(false);
            foreach (GameObject t in specs)
                t.SetActive(false);

            cars[carselect].SetActive(true);
            Next = false;

            // A car counts as owned when its index key holds its own index, which UnlockCharacter
            // writes, e.g. key "2" holding 2. Car 0 passes with no saved key because GetInt
            // returns 0 by default.
            if (PlayerPrefs.GetInt(carselect.ToString()) == carselect)
            {
                buy[carselect].SetActive(false);
                cars[carselect].SetActive(true);
                SelectBtn.SetActive(true);

            }
            else
            {
                buy[carselect].SetActive(true);
                cars[carselect].SetActive(true);
                specs[carselect].SetActive(true);
                SelectBtn.SetActive(false);


            }


        }
        // Read again every frame so the label follows coin changes, with the current userscore
        // used only as the fallback when Addcoins has no value.
        userscore = PlayerPrefs.GetInt("Addcoins", userscore);
        coins.text = userscore.ToString();



    }

    public void NextCar()
    {

        // Wraps forward, e.g. with 4 cars index 3 goes to 0.
        if (carselect >= (cars.Length - 1))
            carselect = 0;
        else
            carselect++;
        // Hides every buy button and the select button, and Update then shows the right one for
        // the new car.
        for (i = 0; i < buy.Length; i++)
        {
            buy[i].SetActive(false);
            SelectBtn.SetActive(false);
        }

        Next = true;


    }

    public void PreviousCar()
    {

        // Wraps backward, e.g. with 4 cars index 0 goes to 3.
        if (carselect <= 0)
            carselect = cars.Length - 1;
        else
            carselect--;

        for (i = 0; i < buy.Length; i++)
        {
            buy[i].SetActive(false);
            SelectBtn.SetActive(false);
        }

        // Uses the same Next flag, so both directions go through the same redraw path in Update.
        Next = true;

    }



    public void Select()
    {

        // Saved before the scene change so that later scenes can read the chosen car.
        PlayerPrefs.SetInt("CarNo", carselect);
        setCurrentLevel = 1;
        StartCoroutine(loadingpanelOn());


    }

    IEnumerator loadingpanelOn()
    {
        // Silences all audio during the loading wait.
        AudioListener.volume = 0;
        // Skips the loading banner when ADSUNLOCK is 1.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(580, 250), admob.AdPosition.TOP_CENTER, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "levelselload");
        }

        loadingPanel.gameObject.SetActive(true);
        // Keeps the loading panel up for 5 seconds before any scene switch.
        yield return new WaitForSeconds(5);
        if (setCurrentLevel == 1)
        {
            // Removes the banner tagged levelselload and shows one tagged levelsel just before
            // loading the scene.
            admob.Admob.Instance().removeNativeBanner("levelselload");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "levelsel");
            Application.LoadLevel("levelselection");
        }


    }




    public void UnlockCharacter()
    {

        
        // Prices are 100, 150 and 200 coins for cars 1, 2 and 3, and any other index or too few
        // coins changes nothing. E.g. 180 coins on car 2 leaves 30.
        if (carselect == 1 && PlayerPrefs.GetInt("Addcoins") >= 100)
        {
            // Writing the index under its own key is what the ownership check in Update compares
            // against.
            PlayerPrefs.SetInt("1", 1);
            buy[carselect].SetActive(false);
            SelectBtn.SetActive(true);
            score = PlayerPrefs.GetInt("Addcoins");
            score = score - 100;
            PlayerPrefs.SetInt("Addcoins", score);
            
        }
        else if (carselect == 2 && PlayerPrefs.GetInt("Addcoins") >= 150)
        {
            PlayerPrefs.SetInt("2", 2);
            buy[carselect].SetActive(false);
            SelectBtn.SetActive(true);
            score = PlayerPrefs.GetInt("Addcoins");
            score = score - 150;
            PlayerPrefs.SetInt("Addcoins", score);
        }
        else if (carselect == 3 && PlayerPrefs.GetInt("Addcoins") >=200)
        {
            PlayerPrefs.SetInt("3", 3);
            buy[carselect].SetActive(false);
            SelectBtn.SetActive(true);
            score = PlayerPrefs.GetInt("Addcoins");
            score = score - 200;
            PlayerPrefs.SetInt("Addcoins", score);
        }
       
    }

    /// <summary>
    /// Goes straight back to the main menu scene, without the loading delay.
    /// </summary>
    public void Menu()
    {
        Application.LoadLevel("mainmenu");
    }



}
