/*
 * When this object's trigger meets pit_6, it disables that pit, places flower_seeds_1 over it and
 * animates it. A short Invoke chain then follows: p1 at 0.3 s, rl at 1 s, and p2 one second after
 * rl.
 */
using UnityEngine;

public class flower_controller_1 : MonoBehaviour {
    public Forest_controller dc;

    void Start() {
         dc = GameObject.Find("controll").GetComponent<Forest_controller>();
    }

    void Update() {
    }

    void OnTriggerEnter2D(Collider2D other) {
        if (other.name == "pit_6") {
            other.GetComponent<Collider2D>().enabled = false;
            GameObject f_1 = GameObject.Find("flower_seeds_1");
            f_1.transform.localPosition = new Vector3(-1.05f, -6.484f, 0);
            f_1.GetComponent<Animator>().Play("flower");
			dc.note_controller_false ();
            dc.NV_controller_false("mt6");
            Lb_hatgiong.playEni = true;
            Lb_hatgiong.check = true;
            Invoke("rl", 1);

            Invoke("p1", 0.3f);
        }
    }

    void p1() {
		dc.NV_controller ("Seeds_h1");
    }

    void rl() {
        Lb_hatgiong.check = false;
		dc.collider_controller_false ("flower_seeds_1");
        Invoke("p2", 1);
    }

    /// <summary>
    /// About 2 s after the drop, this passes flower_seeds_3 and pit_5 to the controller, the pair
    /// flower_controller_3 reacts to.
    /// </summary>
    void p2() {
        dc.note_controller("note_flower_seeds_3");
        dc.collider_controller("flower_seeds_3");
        dc.collider_controller("pit_5");
        dc.NV_controller("mt5");
    }
}
