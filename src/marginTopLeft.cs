/*
 * Pins the object to the camera's top-left corner every frame, shifted right by itemWidth plus
 * marginLeft and down by marginTop.
 */
using UnityEngine;

public class marginTopLeft : MonoBehaviour {
	public float marginTop;
	public float marginLeft;
	float itemWidth;
	float itemHeight;
	/// <summary>
	/// While true, Update stops repositioning every object that has this script.
	/// </summary>
	public static bool zooming=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (zooming == false) {
			gameObject.transform.position = new Vector2 (Camera.main.ViewportToWorldPoint (new Vector2 (0, 1)).x + itemWidth + marginLeft,
			                                             Camera.main.ViewportToWorldPoint (new Vector2 (0, 1)).y - marginTop);
		}
	}
	
	
}
