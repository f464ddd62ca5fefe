/*
 * When the eggplant seeds enter pit_1, they are snapped to a fixed spot and animated, and control
 * moves on to the flower-seed step. Timed follow-ups then run in order: p1 at 0.3 s, rl at 1 s,
 * and p2 1 s after rl.
 */
using UnityEngine;

public class eggplant_controller : MonoBehaviour {
	public Forest_controller dc;
	// Use this for initialization
	void Start () {
		dc=GameObject.Find("controll").GetComponent<Forest_controller>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.name == "pit_1"){
			// Disabling pit_1's collider makes this branch fire only once.
			other.GetComponent<Collider2D>().enabled = false;
			GameObject eggplant = GameObject.Find("eggplant_seeds");
			eggplant.transform.localPosition = new Vector3(1.73f,-3.26f,0);
			eggplant.GetComponent<Animator>().Play("eggplant");
			dc.note_controller_false();
			dc.NV_controller_false("mt3");
			// Sets static flags on Lb_hatgiong; rl clears check 1 s later, and playEni stays set.
			Lb_hatgiong.playEni=true;
			Lb_hatgiong.check=true;
			Invoke("rl",1f);
			Invoke ("p1", 0.3f);
		}
	}
	void p1(){
		dc.NV_controller ("Seeds_ct");
	}
	void rl(){
		Lb_hatgiong.check=false;
		// Passes eggplant_seeds to dc.collider_controller_false once the planting animation has
		// had 1 s.
		dc.collider_controller_false("eggplant_seeds");
		Invoke ("p2", 1f);
	}
	void p2(){
		// Starts the next stage: the flower_seeds_1 note plus the flower_seeds_1 and pit_6
		// colliders and mt6.
		dc.note_controller ("note_flower_seeds_1");
		dc.collider_controller ("flower_seeds_1");
		dc.collider_controller ("pit_6");
		dc.NV_controller ("mt6");
	}
}
