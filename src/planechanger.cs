using UnityEngine;

/// <summary>
/// Entering this trigger shows plane and hides plane2, with any collider.
/// </summary>
public class planechanger : MonoBehaviour {

	public GameObject plane;
	public GameObject plane2;
	void Start () {
	
	 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other)
	{ 

		plane.SetActive(true);
		plane2.SetActive(false);
	}
}
