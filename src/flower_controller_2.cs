/*
 * When this object's trigger meets pit_4, it disables that pit, places flower_seeds_2 over it and
 * starts a long chain of steps, each scheduling the next with Invoke. The chain makes timed
 * controller calls (l1 to l7) and moves the object named May out and back around a 16-second
 * phase. It then drives six plant animators through three rounds of states with sounds and star
 * flashes, and ends by passing jar to the controller. Invoke takes method names as strings, so
 * renaming any step breaks the chain without a compile error.
 */
using UnityEngine;

public class flower_controller_2 : MonoBehaviour {
	public Forest_controller dc;

    void Start() {
			dc = GameObject.Find ("controll").GetComponent<Forest_controller>();
    }

    void Update() {
    }

    void OnTriggerEnter2D(Collider2D other) {
        if (other.name == "pit_4") {
            other.GetComponent<Collider2D>().enabled = false;
            GameObject f_1 = GameObject.Find("flower_seeds_2");
            f_1.transform.localPosition = new Vector3(-2.235f, -3.04f, 0);
            f_1.GetComponent<Animator>().Play("flower_1");
			dc.note_controller_false ();
            dc.NV_controller_false("mt4");
            Lb_hatgiong.playEni = true;
            Lb_hatgiong.check = true;
            // rl runs at 1 s and schedules p2 one second later, so the long sequence starts about
            // 2 s after the drop.
            Invoke("rl", 1);

            Invoke("p1", 0.3f);
        }
    }

    void p1() {
		dc.NV_controller ("Seeds_h3");

    }

    void rl() {
        Lb_hatgiong.check = false;
		dc.collider_controller_false ("flower_seeds_2");
        Invoke("p2", 1);
    }

    void p2() {
		dc.NV_controller ("anim_stuff");
		dc.NV_controller_false ("girl_df_c");
        // Steps fire two seconds apart from 2.7 s to 12.7 s after p2, then l7 fires at 14.1 s.
        Invoke("l1", 2.7f);
        Invoke("l2", 4.7f);
        Invoke("l3", 6.7f);
        Invoke("l4", 8.7f);
        Invoke("l5", 10.7f);
        Invoke("l6", 12.7f);
		Invoke("l7", 14.1f);
    }

    void l1() {
		dc.NV_controller ("cloud_complete_4");
    }

    void l2() {
		dc.NV_controller ("cloud_complete_5");
    }

    void l3() {
		dc.NV_controller ("cloud_complete_6");
    }

    void l4() {
		dc.NV_controller ("cloud_complete_1");
    }

    void l5() {
		dc.NV_controller ("cloud_complete_2");
    }

    void l6() {
		dc.NV_controller ("cloud_complete_3");
    }

	void l7() {
		dc.NV_controller ("girl_df_c");
		dc.NV_controller_false ("anim_stuff");
		dc.NV_controller_false ("shovel_h");
		// The shovel is reached through its parent with FindChild because GameObject.Find does not
		// return inactive objects. It is shown, but its collider stays off, so it takes no part in
		// collisions.
		GameObject f_7 = GameObject.Find("car_turtle").transform.FindChild ("shovel").gameObject;
		f_7.gameObject.SetActive (true);
		f_7.gameObject.GetComponent<Collider2D> ().enabled = false;
		f_7.transform.localPosition = new Vector3 (-0.5f, 0.9f, 0);
		f_7.gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "a1";
		Invoke ("l8", 1);
	}

	void l8() {
		GameObject f_8 = GameObject.Find("May");
		// Moves May over 2 s; l9 waits 2.5 s so the move has finished first.
		iTween.MoveTo (f_8.gameObject, iTween.Hash ("position", new Vector3 (4, -1, 0), "time", 2f, "easeType",iTween.EaseType.linear));
		Invoke ("l9", 2.5f);
	}

	void l9() {
		dc.NV_controller ("mua");
		// l10 follows 16 s later and calls NV_controller_false for mua.
		Invoke ("l10", 16);
	}

	void l10() {
		dc.NV_controller_false ("mua");
		GameObject f_8 = GameObject.Find("May");
		// Returns May to the origin in 1 s, and l11 is scheduled to start as it arrives.
		iTween.MoveTo (f_8.gameObject, iTween.Hash ("position", new Vector3 (0, 0, 0), "time", 1f, "easeType",iTween.EaseType.linear));
		Invoke ("l11", 1);
	}

	/// <summary>
	/// This is the first of three animation rounds. Each plant's child animator is found under its
	/// named parent and set to a state; l12 runs 6 s later and l13 5 s after that.
	/// </summary>
	void l11() {
		dc.NV_controller ("anim_dh");
		dc.NV_controller ("anim_ct");
		dc.NV_controller ("anim_cc");
		dc.NV_controller ("anim_hh");
		dc.NV_controller ("anim_hd");
		dc.NV_controller ("anim_mt");

		GameObject f_9 = GameObject.Find("Dua").transform.FindChild ("anim_dh").gameObject;
		f_9.GetComponent<Animator> ().Play ("anim_dua_naymam");
		GameObject f_10 = GameObject.Find("Cachua").transform.FindChild ("anim_cc").gameObject;
		f_10.GetComponent<Animator> ().Play ("anim_cc_naymam");
		GameObject f_11 = GameObject.Find("Catim").transform.FindChild ("anim_ct").gameObject;
		f_11.GetComponent<Animator> ().Play ("anim_ct_naymam");
		GameObject f_12 = GameObject.Find("Hoahong").transform.FindChild ("anim_hh").gameObject;
		f_12.GetComponent<Animator> ().Play ("anim_hh_naymam");
		GameObject f_13 = GameObject.Find("Hoahuongduong").transform.FindChild ("anim_hd").gameObject;
		f_13.GetComponent<Animator> ().Play ("anim_hd_naymam");
		GameObject f_14 = GameObject.Find("Hoamattroi").transform.FindChild ("anim_mt").gameObject;
		f_14.GetComponent<Animator> ().Play ("anim_mt_naymam");

		GameObject.Find ("Music_caylon1").GetComponent<AudioSource> ().Play ();
		// Star flash 3 s into this round.
		Invoke ("sao_on", 3);
		Invoke ("l12", 6);
	}

	void l12() {
		GameObject f_9 = GameObject.Find("Dua").transform.FindChild ("anim_dh").gameObject;
		f_9.GetComponent<Animator> ().Play ("anim_dua");
		GameObject f_10 = GameObject.Find("Cachua").transform.FindChild ("anim_cc").gameObject;
		f_10.GetComponent<Animator> ().Play ("anim_cc");
		GameObject f_11 = GameObject.Find("Catim").transform.FindChild ("anim_ct").gameObject;
		f_11.GetComponent<Animator> ().Play ("anim_ct");
		GameObject f_12 = GameObject.Find("Hoahong").transform.FindChild ("anim_hh").gameObject;
		f_12.GetComponent<Animator> ().Play ("anim_hh");
		GameObject f_13 = GameObject.Find("Hoahuongduong").transform.FindChild ("anim_hd").gameObject;
		f_13.GetComponent<Animator> ().Play ("anim_hd");
		GameObject f_14 = GameObject.Find("Hoamattroi").transform.FindChild ("anim_mt").gameObject;
		f_14.GetComponent<Animator> ().Play ("anim_mt");

		GameObject.Find ("Music_caylon2").GetComponent<AudioSource> ().Play ();
		Invoke ("sao_on", 3);
		Invoke ("l13", 5);
	}

	void l13() {
		GameObject f_9 = GameObject.Find("Dua").transform.FindChild ("anim_dh").gameObject;
		f_9.GetComponent<Animator> ().Play ("anim_dua_1");
		GameObject f_10 = GameObject.Find("Cachua").transform.FindChild ("anim_cc").gameObject;
		f_10.GetComponent<Animator> ().Play ("anim_cc_1");
		GameObject f_11 = GameObject.Find("Catim").transform.FindChild ("anim_ct").gameObject;
		f_11.GetComponent<Animator> ().Play ("anim_ct_1");
		GameObject f_12 = GameObject.Find("Hoahong").transform.FindChild ("anim_hh").gameObject;
		f_12.GetComponent<Animator> ().Play ("anim_hh_1");
		GameObject f_13 = GameObject.Find("Hoahuongduong").transform.FindChild ("anim_hd").gameObject;
		f_13.GetComponent<Animator> ().Play ("anim_hd_1");
		GameObject f_14 = GameObject.Find("Hoamattroi").transform.FindChild ("anim_mt").gameObject;
		f_14.GetComponent<Animator> ().Play ("anim_mt_1");

		// Music_caylon3 plays from 0.5 s to 3 s and from 4 s to 7 s after l13 starts; the star
		// flash at 7 s and l14 at 9 s follow.
		Invoke ("music1", 0.5f);
		Invoke ("music2", 3);
		Invoke ("music3", 4);
		Invoke ("music4", 7);

		Invoke ("l14", 9);
		Invoke ("sao_on", 7);
	}

	void l14() {
		dc.NV_controller ("bugs_all");
		Invoke ("l15", 1);
	}

	void l15() {
		dc.note_controller ("note_jar");
		dc.collider_controller ("jar");
	}

	/// <summary>
	/// Activates every child of Sao_all and turns them off 0.7 s later. Sao_all itself must stay
	/// active, because GameObject.Find cannot find it otherwise.
	/// </summary>
	void sao_on() {
		GameObject sao_f_1 = GameObject.Find ("Sao_all");

		foreach (Transform sao in sao_f_1.transform) {
			sao.gameObject.SetActive (true);
		}
		Invoke ("sao_off", 0.7f);
	}

	void sao_off() {
		GameObject sao_f_1 = GameObject.Find ("Sao_all");

		foreach (Transform sao in sao_f_1.transform) {
			sao.gameObject.SetActive (false);
		}
	}

	void music1() {
		GameObject.Find ("Music_caylon3").GetComponent<AudioSource>().Play();
	}

	void music2() {
		GameObject.Find ("Music_caylon3").GetComponent<AudioSource>().Pause();
	}

	void music3() {
		GameObject.Find ("Music_caylon3").GetComponent<AudioSource>().Play();
	}

	void music4() {
		GameObject.Find ("Music_caylon3").GetComponent<AudioSource>().Pause();
	}

}
