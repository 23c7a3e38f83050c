using UnityEngine;

/// <summary>
/// On the magnet pickup. The player entering it turns on the pull that magnet reads.
/// </summary>
public class CoinMover : MonoBehaviour {

	public static bool MoveMagnet;

	// Use this for initialization
	void Start () {
		// Statics keep their values across scene loads, so each stage starts without the pull.
		MoveMagnet = false;
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			MoveMagnet = true;
		}
	}
}
