using UnityEngine;

/// <summary>
/// Any collider entering this trigger turns the pool on. Nothing here turns it off again.
/// </summary>
public class poolon : MonoBehaviour {

	public GameObject pool;
	void Start () {
		
		 
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter (Collider other)
	{ 
		pool.SetActive(true);

	}
}
