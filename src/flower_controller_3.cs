/*
 * When this object's trigger meets pit_5, it disables that pit, places flower_seeds_3 over it and
 * animates it. p1 then runs at 0.3 s, rl at 1 s, and p2 one second after rl.
 */
using UnityEngine;

public class flower_controller_3 : MonoBehaviour {

	public Forest_controller dc;

    void Start() {
			dc = GameObject.Find ("controll").GetComponent<Forest_controller>();
    }

    void Update() {
    }

    void OnTriggerEnter2D(Collider2D other) {
        if (other.name == "pit_5") {
            other.GetComponent<Collider2D>().enabled = false;
            GameObject f_1 = GameObject.Find("flower_seeds_3");
            f_1.transform.localPosition = new Vector3(-1.605f, -4.945f, 0);
            f_1.GetComponent<Animator>().Play("flower_2");
			dc.note_controller_false ();
            Lb_hatgiong.playEni = true;
            Lb_hatgiong.check = true;
            dc.NV_controller_false("mt5");
            Invoke("rl", 1);

            Invoke("p1", 0.3f);
        }
    }

    void p1() {
		dc.NV_controller ("Seeds_h2");
    }

    void rl() {
        Lb_hatgiong.check = false;
		dc.collider_controller_false ("flower_seeds_3");
        Invoke("p2", 1);
    }

    /// <summary>
    /// About 2 s after the drop, this passes flower_seeds_2 and pit_4 to the controller, the pair
    /// flower_controller_2 reacts to.
    /// </summary>
    void p2() {
		dc.note_controller ("note_flower_seeds_2");
		dc.collider_controller ("flower_seeds_2");
		dc.collider_controller ("pit_4");
		dc.NV_controller ("mt4");
    }
}
