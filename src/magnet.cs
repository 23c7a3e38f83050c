/*
 * While CoinMover.MoveMagnet is true and the Player-tagged object is within 60 units, this object
 * is pulled toward the player at 15 units per second. Its Animator is disabled first. The player
 * is looked up once, in Start.
 */
using UnityEngine;

public class magnet : MonoBehaviour
{
	public GameObject player;

	// Use this for initialization
	void Start ()
	{	
		player = GameObject.FindGameObjectWithTag("Player");
			print (player);
	}
	
	// Update is called once per frame
	void Update ()
	{
		print ("CoinMov" + CoinMover.MoveMagnet);

			if(CoinMover.MoveMagnet==true)
		{
			if(Vector3.Distance(transform.position,player.transform.position)<60)
			{
				print ("yes");

				GetComponent<Animator>().enabled=false;
				transform.position= Vector3.MoveTowards(transform.position,(player.transform.position),Time.deltaTime*15);
			}
			}
	}
}
