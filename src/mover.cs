using UnityEngine;

/// <summary>
/// Holds a renderer and a scroll speed. The offset worked out each frame is never applied.
/// </summary>
public class mover : MonoBehaviour 
{

	public Renderer rend1;
	public float scrollSpeed = -0.5f;

	// Use this for initialization
	void Start ()
	{
		rend1= GetComponent<Renderer>();					
	}
	
	// Update is called once per frame
	void Update () 
	{
		float offset = Time.time * scrollSpeed;
				
	}
}
