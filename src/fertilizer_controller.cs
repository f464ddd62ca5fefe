/*
 * Reacts to the fertilizer being dropped into six pits. The first hit on each pit counts once,
 * plays the fertilizer animation and snaps the fertilizer to a fixed spot over that pit; half a
 * second later it passes a pit-specific name to the shared Forest_controller. When the sixth pit
 * is counted, a1 starts a timed chain (l1 to l8) driven by Invoke. Invoke takes method names as
 * strings, so these names must match the methods exactly.
 */
using UnityEngine;

public class fertilizer_controller : MonoBehaviour {

	/// <summary>
	/// Found by name in Start, and most delayed steps call through it, so the scene needs an object
	/// named "controll" with a Forest_controller.
	/// </summary>
	public Forest_controller dc;

	/// <summary>
	/// Counts the pits hit so far; only the exact value 6 starts a1, so counts past six never start
	/// it again.
	/// </summary>
	public int check_num;

    void Start() {
			dc = GameObject.Find ("controll").GetComponent<Forest_controller>();
    }

    void Update() {
    }

    void OnTriggerEnter2D(Collider2D other) {

        if (other.name == "pit_1" || other.name == "pit_2" || other.name == "pit_3" || other.name == "pit_4" || other.name == "pit_5"
            || other.name == "pit_6") {
            check_num++;
            // Disabling the pit's collider stops it from firing this trigger again, so each pit
            // adds to check_num at most once while it stays disabled.
            other.GetComponent<Collider2D>().enabled = false;
            GameObject f_1 = GameObject.Find("fertilizer");
            f_1.GetComponent<Animator>().Play("fertilizer");
            Lb_hatgiong.playEni = true;
            Lb_hatgiong.check = true;
            // rl clears Lb_hatgiong.check one second later.
            Invoke("rl", 1);
            if(check_num == 6) {
				dc.note_controller_false ();
				dc.collider_controller_false("fertilizer");
                // Runs a1 one second after the sixth pit; the position blocks below still run
                // first, so the fertilizer snaps over that pit before moving away.
                Invoke("a1", 1f);
            }
        }

        // Positions are local to the fertilizer's parent, and each pit has its own p-method that
        // runs 0.5 s later.
        if (other.name == "pit_1") {
            GameObject f_1 = GameObject.Find("fertilizer");
            f_1.transform.localPosition = new Vector3(1.69f, -3.31f, 0);
            Invoke("p1", 0.5f);
        }
        if (other.name == "pit_2") {
            Invoke("p2", 0.5f);
            GameObject f_1 = GameObject.Find("fertilizer");
            f_1.transform.localPosition = new Vector3(2.99f, -5.1f, 0);
        }
        if (other.name == "pit_3") {
            Invoke("p3", 0.5f);
            GameObject f_1 = GameObject.Find("fertilizer");
            f_1.transform.localPosition = new Vector3(4.05f, -6.779f, 0);
        }
        if (other.name == "pit_4") {
            Invoke("p4", 0.5f);
            GameObject f_1 = GameObject.Find("fertilizer");
            f_1.transform.localPosition = new Vector3(-2.24f, -3.32f, 0);
        }
        if (other.name == "pit_5") {
            Invoke("p5", 0.5f);
            GameObject f_1 = GameObject.Find("fertilizer");
            f_1.transform.localPosition = new Vector3(-1.62f, -5.11f, 0);
        }
        if (other.name == "pit_6") {
            Invoke("p6", 0.5f);
            GameObject f_1 = GameObject.Find("fertilizer");
            f_1.transform.localPosition = new Vector3(-1.03f, -6.83f, 0);
        }
    }

    void rl() {
        Lb_hatgiong.check = false;
    }

    void p1 () {
		dc.NV_controller ("hat_fertilizer_1");
    }

    void p2() {
		dc.NV_controller ("hat_fertilizer_2");
    }

    void p3() {
		dc.NV_controller ("hat_fertilizer_3");
    }

    void p4() {
		dc.NV_controller ("hat_fertilizer_4");
    }

    void p5() {
		dc.NV_controller ("hat_fertilizer_5");
    }

    void p6() {
		dc.NV_controller ("hat_fertilizer_6");
    }

    void a1() {
        GameObject f_1 = GameObject.Find("fertilizer");
        iTween.MoveTo(f_1.gameObject, new Vector3(-1.8f, 1.920f, 0), 0.5f);
		dc.NV_controller ("anim_stuff");
		dc.NV_controller_false ("girl_df_c");
		// l1 to l6 fire two seconds apart (2.7 s to 12.7 s after a1), and l7 fires at 14.1 s; l7
		// then schedules l8 one second later.
		Invoke ("l1", 2.7f);
		Invoke ("l2", 4.7f);
        Invoke("l3", 6.7f);
        Invoke("l4", 8.7f);
        Invoke("l5", 10.7f);
        Invoke("l6", 12.7f);
        Invoke("l7", 14.1f);
    }

    void l1() {
		dc.NV_controller ("a_dat1");
    }

    void l2() {
		dc.NV_controller ("a_dat2");
    }

    void l3() {
		dc.NV_controller ("a_dat3");
    }

    void l4() {
		dc.NV_controller ("a_dat4");
    }

    void l5() {
		dc.NV_controller ("a_dat5");
    }

    void l6() {
		dc.NV_controller ("a_dat6");
    }

    void l7() {
		dc.NV_controller ("girl_df_c");
		dc.NV_controller_false ("anim_stuff");
		Invoke ("l8", 1);
    }

	/// <summary>
	/// Last step, about 15.1 s after a1: passes watermelon_seeds and pit_3 to the controller to
	/// start the next stage.
	/// </summary>
	void l8() {
		dc.note_controller ("note_watermelon_seeds");
		dc.collider_controller ("watermelon_seeds");
		dc.collider_controller ("pit_3");
		dc.NV_controller ("mt1");
	}

}
