using UnityEngine;

public class translate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Fixed 0.2 units per frame along local Z, so speed follows frame rate.
        transform.Translate(0, 0, 0.2f);

	
	}
}
