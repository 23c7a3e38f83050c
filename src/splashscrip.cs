using UnityEngine;
using System.Collections;


public class splashscrip : MonoBehaviour
{


    public GameObject loadingpanel;

 
    // Use this for initialization
    void Start()
    {

        loadingpanel.gameObject.SetActive(true);
        StartCoroutine(loadingpanelOn());


    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Keeps the loading panel up for two seconds, then loads mainmenu.
    /// </summary>
    IEnumerator loadingpanelOn()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel("mainmenu");

    }
}
