/*
 * Lets the player drag a sprite with the mouse. Releasing it always snaps it back to the local
 * position saved in Start.
 */
using UnityEngine;

public class lb_drag : MonoBehaviour {
	public Vector3 target_old;
	private Vector3 screenPoint;
	private Vector3 offset;

	// Use this for initialization
	void Start () {
		target_old = transform.localPosition;
	}
	void OnMouseDown() {
		screenPoint = Camera.main.WorldToScreenPoint (gameObject.transform.position);
		// Grab offset. For example, an object at (2,1) with the cursor at (1.5,1) gives (0.5,0),
		// so the object never jumps to the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if(Application.loadedLevelName == "Forest")
		{
		gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "a4";
		}
	}
	
	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		transform.position = curPosition;
	}
	public void OnMouseUp()
	{
		transform.localPosition = target_old;
	}
	
	
}
