using UnityEngine;

/// <summary>
/// Offset grows with time, so the texture scrolls scrollSpeed units per second.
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
		rend1.material.SetTextureOffset("_MainTex", new Vector3(offset, 0.0f));
	}
}
