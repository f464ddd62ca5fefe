/*
 * Plants the watermelon seeds on touching pit_3, then opens the tomato step that tomato_controller
 * handles, using the scene's Forest_controller.
 */
using UnityEngine;

public class watermelon_controller : MonoBehaviour {
	
	public Forest_controller dc;
	
	// Use this for initialization
	void Start () {
	dc = GameObject.Find ("controll").GetComponent<Forest_controller> ();


		
}
	// Update is called once per frame
	void Update () {

	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "pit_3") {
			other.GetComponent<Collider2D> ().enabled = false;
			GameObject a = GameObject.Find ("watermelon_seeds");
			// Snaps the seeds to a fixed local spot before their planting animation plays.
			a.transform.localPosition = new Vector3(4f,-6.524f,0);
			a.GetComponent<Animator>().Play("watermelon_seeds");
			dc.note_controller_false();
			dc.NV_controller_false("mt1");
			Lb_hatgiong.playEni=true;
			Lb_hatgiong.check=true;
			// rl runs at 1 s and schedules p2 for 2 s, after Seeds_d appears at 0.3 s.
			Invoke("rl",1f);
				
			Invoke ("p1", 0.3f);
				}
	}
	void p1()
	{
		dc.NV_controller ("Seeds_d");
		
	}
	void rl()
	{
		Lb_hatgiong.check = false;
		dc.collider_controller_false ("watermelon_seeds");
		Invoke ("p2", 1f);
	}
	void p2()
	{	
		dc.note_controller ("note_tomato_seeds");
		dc.collider_controller ("tomato_seeds");
		dc.collider_controller ("pit_2");
		dc.NV_controller ("mt2");
	}


		
}
