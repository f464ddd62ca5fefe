/*
 * Keeps the object offset from the camera's top-right corner, set in Awake and refreshed each
 * frame.
 */
using UnityEngine;

public class marginTopRight : MonoBehaviour {
	public float marginTop=80f;
	public float marginRight=80f;
	void Awake()
	{
		
		// Viewport (1,1) is the top-right corner; a corner at (10,5) with the default margins
		// gives (-70,-75).
		gameObject.transform.position = new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).x - marginRight,  
		                                            Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).y - marginTop);
	}
	// Use this for initialization
	void Start () { 
	
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.position = new Vector2(Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).x - marginRight,  
		                                            Camera.main.ViewportToWorldPoint(new Vector2(1, 1)).y - marginTop);
	}
	
	
}
