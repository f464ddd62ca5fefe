/*
 * Plants the tomato seeds on touching pit_2, then opens the eggplant step through
 * Forest_controller.
 */
using UnityEngine;

public class tomato_controller : MonoBehaviour {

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
		if (other.name == "pit_2") {
			// Turning off the pit's collider stops a second planting.
			other.GetComponent<Collider2D>().enabled = false;
			GameObject a = GameObject.Find ("tomato_seeds");
			a.transform.localPosition = new Vector3(2.92f,-4.93f,0);
			a.GetComponent<Animator>().Play("tomato");
			dc.note_controller_false();
			dc.NV_controller_false("mt2");
			Lb_hatgiong.playEni=true;
			Lb_hatgiong.check=true;
			// Timeline: Seeds_cc appears at 0.3 s; check is cleared and the seed collider turns
			// off at 1 s; eggplant_seeds, pit_1 and mt3 open at 2 s.
			Invoke("rl",1f);

				Invoke("p1",0.3f);
		}
	}
	void p1()
	{
		dc.NV_controller ("Seeds_cc");
	}
	void rl()
	{
		Lb_hatgiong.check = false;
		dc.collider_controller_false ("tomato_seeds");
		Invoke ("p2", 1f);
	}
	void p2()
	{	
		dc.note_controller ("note_eggplant_seeds");
		dc.collider_controller ("eggplant_seeds");
		dc.collider_controller ("pit_1");
		dc.NV_controller ("mt3");
	}

}
