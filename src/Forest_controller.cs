/*
 * Runs a pickup chain for a 2D scene, driven by objects entering this object's trigger. Each
 * pickup, matched by its exact name (gloves, shovel, jar, corf), is deactivated. Entries in NV are
 * shown or hidden, every note is hidden, a sound plays, and a follow-up method is queued with
 * Invoke. Those follow-ups enable the colliders and notes for the next pickup, so the order the
 * player can collect items comes from which colliders each step turns on. The corf step opens a
 * 32.5-second window on a set of colliders. complete then closes it and loads the Harvest scene,
 * using totals kept as statics on Giodo_controller.
 */
using UnityEngine;

public class Forest_controller : MonoBehaviour {

	/// <summary>
	/// Every lookup below matches GameObject.name against these inspector-assigned arrays, so a
	/// renamed scene object stops responding with no error.
	/// </summary>
	public GameObject[] icon;
	public GameObject[] NV;
	public GameObject[] note;
	public GameObject[] collider;
	public GameObject[] color;
	public GameObject[] Sprite_new;
	public Sprite dua_hau_thoi;
	public Sprite ca_chua_thoi;
	public Sprite ca_tim_thoi;
	public Sprite hoa_hong_thoi;
	public Sprite mat_troi_thoi;
	public Sprite huong_duong_thoi;

	/// <summary>
	/// Public static, so one value is shared by every instance. It is reset to 0 in Start and used
	/// as the target alpha in bold_color.
	/// </summary>
	public static float aa=0;

	void Awake ()
	{

	}

	// Use this for initialization
	void Start () {
		
		aa = 0;
	
	}
	
	// Update is called once per frame
	void Update () {


	}

	/// <summary>
	/// The four checks are independent ifs rather than else-if, but each needs an exact,
	/// case-sensitive name, so at most one branch runs for a given collider. The entering object is
	/// deactivated first so it cannot trigger again.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{

		if (other.name == "gloves")
		{
			other.gameObject.SetActive(false);
			NV_controller ("gloves_h1");
			NV_controller ("gloves_h2");
			note_controller_false ();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource> ().Play ();
			// Invoke is delayed, so vl runs one second later. By then the note hide and sound
			// above have already happened.
			Invoke ("vl",1.0f);		
		}

		if (other.name == "shovel")
		{
			other.gameObject.SetActive(false);
			NV_controller ("shovel_h");
			note_controller_false ();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource> ().Play ();
			// ok starts the long timed weeding sequence. Nothing in that sequence depends on this
			// trigger again.
			Invoke ("ok",1.0f);
		}

		if (other.name == "jar")
		{
			other.gameObject.SetActive(false);
			NV_controller ("jar_h");
			NV_controller ("tau_om");
			// The hide calls here and below take effect right away, while chim waits a second. So
			// the order of these lines relative to the Invoke does not matter.
			NV_controller_false ("tay");
			note_controller_false ();
			Invoke ("chim",1.0f);
			NV_controller_false ("gloves_h2");
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource> ().Play ();
		}

		if (other.name == "corf")
		{
			other.gameObject.SetActive(false);
			NV_controller ("corf_h");
			note_controller_false ();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource> ().Play ();
			// time enables the harvest colliders and schedules complete, so the whole harvest
			// phase depends on corf being collected.
			Invoke ("time",1.0f);
		}

	}
	/// <summary>
	/// Checks every element of NV instead of stopping at the first match. Duplicate names are all
	/// activated, and a name with no match does nothing.
	/// </summary>
	public void NV_controller(string a)
	{
		foreach (GameObject obj in NV) {

			if (obj.name == a) {
				obj.SetActive (true);
			}
		}
	}

	public void NV_controller_false(string a)
	{
		foreach (GameObject obj in NV) {

			if (obj.name == a) {
				obj.SetActive (false);
			}
		}
	}

	/// <summary>
	/// A tween time of 0 moves each matching NV object to the world origin at once, not gradually.
	/// </summary>
	public void foliage_controller(string a)
	{
		foreach (GameObject obj in NV)
		{
			if (obj.name == a)
			{
				iTween.MoveTo(obj.gameObject,new Vector3(0f,0f,0f),0f);
			}
		}
	}

	public void note_controller(string a)
	{
		foreach (GameObject obj in note)
		{
			if (obj.name == a)
			{
				obj.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Hides every note whatever its name, so callers use it to clear the screen before
	/// note_controller shows a single one.
	/// </summary>
	public void note_controller_false()
	{
		foreach (GameObject obj in note)
		{

		 obj.SetActive(false);

		}
	}

	/// <summary>
	/// Throws if a matched object has no Collider2D. Because it searches the array, it works on
	/// inactive objects too, which GameObject.Find would miss.
	/// </summary>
	public void collider_controller(string a)
	{
		foreach (GameObject obj in collider)
		{
			if (obj.name == a)
			{
				obj.gameObject.GetComponent<Collider2D>().enabled = true;
			}
		}
	}

	public void collider_controller_false (string a)
	{
		foreach (GameObject obj in collider)
		{
			if (obj.name == a)
			{
				obj.gameObject.GetComponent<Collider2D>().enabled = false;
			}
		}

	}


	/// <summary>
	/// Sets alpha to 0 instantly with a zero-length fade.
	/// </summary>
	public void bold_color_false(string a)
	{

		foreach (GameObject obj in color)
		{
			if (obj.name == a)
			{
				iTween.FadeTo(obj.gameObject,0f,0f);
			}
		}

	}

	/// <summary>
	/// With aa at its Start value of 0, this ends at the same transparency as bold_color_false but
	/// animates over one second.
	/// </summary>
	public void bold_color(string a)
	{

		foreach (GameObject obj in color)
		{
			if (obj.name == a)
			{
				iTween.FadeTo(obj.gameObject,aa,1f);
			}
		}

	}

	void vl()
	{
		note_controller ("note_shovel");
		collider_controller ("shovel");
	}
	/// <summary>
	/// Timings are in seconds from this call. Sounds m1–m3 play at 1.5, 4.5 and 7.5, and each grass
	/// tween a1–a3 starts 0.5 s later, at 2, 5 and 8. Sounds n1–n12 run from 12.5 to 34.5, and a4
	/// fires at 37, after the last of them.
	/// </summary>
	void ok()
	{	
		NV_controller ("anim_weeding");
		NV_controller_false ("girl_df_c");
		Invoke ("m1",1.5f);
		Invoke ("m2",4.5f);
		Invoke ("m3",7.5f);
		Invoke ("n1",12.5f);
		Invoke ("n2",14f);
		Invoke ("n3",16f);
		Invoke ("n4",17.8f);
		Invoke ("n5",19.8f);
		Invoke ("n6",21.8f);
		Invoke ("n7",24.5f);
		Invoke ("n8",26.8f);
		Invoke ("n9",28.5f);
		Invoke ("n10",30.5f);
		Invoke ("n11",32.7f);
		Invoke ("n12",34.5f);
		Invoke ("a1",2f);
		Invoke ("a2",5f);
		Invoke ("a3",8f);
		Invoke ("a4",37f);
	}

	void m1()
	{
		GameObject.Find ("Music_xoico").GetComponent<AudioSource> ().Play ();
	}
	void m2()
	{
		GameObject.Find ("Music_xoico").GetComponent<AudioSource> ().Play ();
	}
	void m3()
	{
		GameObject.Find ("Music_xoico").GetComponent<AudioSource> ().Play ();
	}

	void n1()
	{
		GameObject.Find ("Music_daoho").GetComponent<AudioSource> ().Play ();
	}
	void n2()
	{
		GameObject.Find ("Music_daoho").GetComponent<AudioSource> ().Play ();
	}
	void n3()
	{
		GameObject.Find ("Music_daoho").GetComponent<AudioSource> ().Play ();
	}
	void n4()
	{
		GameObject.Find ("Music_daoho").GetComponent<AudioSource> ().Play ();
	}
	void n5()
	{
		GameObject.Find ("Music_daoho").GetComponent<AudioSource> ().Play ();
	}
	void n6()
	{
		GameObject.Find ("Music_daoho").GetComponent<AudioSource> ().Play ();
	}
	void n7()
	{
		GameObject.Find ("Music_daoho").GetComponent<AudioSource> ().Play ();
	}
	void n8()
	{
		GameObject.Find ("Music_daoho").GetComponent<AudioSource> ().Play ();
	}
	void n9()
	{
		GameObject.Find ("Music_daoho").GetComponent<AudioSource> ().Play ();
	}
	void n10()
	{
		GameObject.Find ("Music_daoho").GetComponent<AudioSource> ().Play ();
	}
	void n11()
	{
		GameObject.Find ("Music_daoho").GetComponent<AudioSource> ().Play ();
	}
	void n12()
	{
		GameObject.Find ("Music_daoho").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// The grass object moves linearly over 0.5 s while rotating to 40° over 1 s. b1 then fades the
	/// parent co1 once that rotation has finished.
	/// </summary>
	void a1()
	{
		// GameObject.Find only returns active objects, so co1 must be active at this moment or
		// this line throws.
		var grass = GameObject.Find ("co1").transform.FindChild("grass_1").gameObject;
		iTween.MoveTo(grass.gameObject,iTween.Hash("position",new Vector3(-0.1f,-1.7f,0f),"time",0.5f,"easeType",iTween.EaseType.linear));		
		iTween.RotateTo(grass.gameObject,new Vector3(0f,0f,40f),1.0f);
		Invoke("b1",1f);
	}
	void a2()
	{
		var grass = GameObject.Find ("co2").transform.FindChild("grass_1").gameObject;
		iTween.MoveTo(grass.gameObject,iTween.Hash("position",new Vector3(-3.15f,-1.1f,0f),"time",0.5f,"easeType",iTween.EaseType.linear));		
		iTween.RotateTo(grass.gameObject,new Vector3(0f,0f,40f),1.0f);
		Invoke("b2",1f);
	}
	void a3()
	{
		var grass = GameObject.Find ("co3").transform.FindChild("grass_1").gameObject;
		iTween.MoveTo(grass.gameObject,iTween.Hash("position",new Vector3(-2.5f,-3.2f,0f),"time",0.5f,"easeType",iTween.EaseType.linear));		
		iTween.RotateTo(grass.gameObject,new Vector3(0f,0f,40f),1.0f);
		Invoke("b3",1f);
	}
	void b1()
	{
		var grass = GameObject.Find ("co1");
		iTween.FadeTo(grass.gameObject,0f,1f);
	}
	void b2()
	{
		var grass = GameObject.Find ("co2");
		iTween.FadeTo(grass.gameObject,0f,1f);
	}
	void b3()
	{
		var grass = GameObject.Find ("co3");
		iTween.FadeTo(grass.gameObject,0f,1f);
	}

	/// <summary>
	/// Restores the character hidden in ok, reveals pit_all and stops the weeding animation. One
	/// second later, b4 offers the fertilizer.
	/// </summary>
	void a4()
	{
		NV_controller ("girl_df_c");
		NV_controller ("pit_all");
		NV_controller_false ("anim_weeding");
		Invoke ("b4",1.0f);
	}
	void b4()
	{
		note_controller("note_fertilizer_1");
		collider_controller ("fertilizer");
	}

	void chim()
	{
		NV_controller ("mt7");
		collider_controller ("bird_fly_batsau");
	}



	/// <summary>
	/// Enables 21 colliders in all: 3 watermelon, 4 tomato, 4 eggplant, 4 cuong_hh, 3 cuong_hd and
	/// 3 cuong. complete disables the same 21 names after 32.5 s.
	/// </summary>
	void time()
	{
		NV_controller ("time_1");
		collider_controller ("watermelon_ht1");
		collider_controller ("watermelon_ht2");
		collider_controller ("watermelon_ht3");

		collider_controller ("tomato_ht_1");
		collider_controller ("tomato_ht_2");
		collider_controller ("tomato_ht_3");
		collider_controller ("tomato_ht_4");

		collider_controller ("eggplant_ht1");
		collider_controller ("eggplant_ht2");
		collider_controller ("eggplant_ht3");
		collider_controller ("eggplant_ht4");

		collider_controller ("cuong_hh_0");
		collider_controller ("cuong_hh_1");
		collider_controller ("cuong_hh_2");
		collider_controller ("cuong_hh_3");

		collider_controller ("cuong_hd_1");
		collider_controller ("cuong_hd_2");
		collider_controller ("cuong_hd_3");

		collider_controller ("cuong1");
		collider_controller ("cuong2");
		collider_controller ("cuong3");
		Invoke ("complete",32.5f);
	}

	/// <summary>
	/// Recomputes Tong from the six per-type counters every time, so it reflects their values at
	/// the moment complete runs.
	/// </summary>
	void ktra()
	{
		Giodo_controller.Tong = Giodo_controller.num_dua + Giodo_controller.num_cachua + Giodo_controller.num_catim + Giodo_controller.num_hoahong + Giodo_controller.num_huongduong+Giodo_controller.num_mattroi;
	}
		

	/// <summary>
	/// Colliders are disabled before the total is read, so nothing can change the counters between
	/// the check and the scene change.
	/// </summary>
	void complete()
	{
		collider_controller_false ("watermelon_ht1");
		collider_controller_false ("watermelon_ht2");
		collider_controller_false ("watermelon_ht3");

		collider_controller_false ("tomato_ht_1");
		collider_controller_false ("tomato_ht_2");
		collider_controller_false ("tomato_ht_3");
		collider_controller_false ("tomato_ht_4");

		collider_controller_false ("eggplant_ht1");
		collider_controller_false ("eggplant_ht2");
		collider_controller_false ("eggplant_ht3");
		collider_controller_false ("eggplant_ht4");

		collider_controller_false ("cuong_hh_0");
		collider_controller_false ("cuong_hh_1");
		collider_controller_false ("cuong_hh_2");
		collider_controller_false ("cuong_hh_3");

		collider_controller_false ("cuong_hd_1");
		collider_controller_false ("cuong_hd_2");
		collider_controller_false ("cuong_hd_3");

		collider_controller_false ("cuong1");
		collider_controller_false ("cuong2");
		collider_controller_false ("cuong3");

		ktra ();

		// 21 is the number of colliders enabled in time (3+4+4+4+3+3). Reaching it pauses the
		// BGM-tagged audio and loads Harvest immediately.
		if (Giodo_controller.Tong == 21)
		{
			GameObject.FindGameObjectWithTag ("BGM").GetComponent<AudioSource> ().Pause ();
			Application.LoadLevel ("Harvest");

		}
		// Below 21, only active Sprite_new objects get their sprite swapped by tag. Tomato,
		// eggplant and rose objects also tween their child pieces to fixed positions, with
		// durations of 1, 0.9, 0.7 and 0.5 s. A total above 21 matches neither branch, so no scene
		// change is scheduled here.
		if (Giodo_controller.Tong < 21)
		{
			foreach (GameObject obj in Sprite_new)
			{
				if (obj.gameObject.activeSelf)
				{
					if (obj.tag == "dua")
					{
						obj.gameObject.GetComponent<SpriteRenderer>().sprite = dua_hau_thoi;
					}

					if (obj.tag == "cachua")
					{
						obj.gameObject.GetComponent<SpriteRenderer>().sprite = ca_chua_thoi;

						// Each path is walked with FindChild, which gives null for a missing
						// child, so any renamed level in the hierarchy throws on the next call.
						var cc_sp1 = GameObject.Find ("Cachua").transform.FindChild("anim_cc").FindChild("cc_3").FindChild("tomato_ht_1").gameObject;
						iTween.MoveTo(cc_sp1.gameObject,iTween.Hash("position",new Vector3(-3.41f,-3f,0f),"time",1f,"easeType",iTween.EaseType.easeInQuad));
						var cc_sp2 = GameObject.Find ("Cachua").transform.FindChild("anim_cc").FindChild("cc_3").FindChild("tomato_ht_2").gameObject;
						iTween.MoveTo(cc_sp2.gameObject,iTween.Hash("position",new Vector3(-2.65f,-2.5f,0f),"time",0.9f,"easeType",iTween.EaseType.easeInQuad));
						var cc_sp3 = GameObject.Find ("Cachua").transform.FindChild("anim_cc").FindChild("cc_3").FindChild("tomato_ht_3").gameObject;
						iTween.MoveTo(cc_sp3.gameObject,iTween.Hash("position",new Vector3(-3.62f,-2.7f,0f),"time",0.7f,"easeType",iTween.EaseType.easeInQuad));
						var cc_sp4 = GameObject.Find ("Cachua").transform.FindChild("anim_cc").FindChild("cc_3").FindChild("tomato_ht_4").gameObject;
						iTween.MoveTo(cc_sp4.gameObject,iTween.Hash("position",new Vector3(-2.9f,-3f,0f),"time",0.5f,"easeType",iTween.EaseType.easeInQuad));
					}

					if (obj.tag == "catim")
					{
						obj.gameObject.GetComponent<SpriteRenderer>().sprite = ca_tim_thoi;
						var ct_sp1 = GameObject.Find ("Catim").transform.FindChild("anim_ct").FindChild("ct_3").FindChild("eggplant_ht1").gameObject;
						iTween.MoveTo(ct_sp1.gameObject,iTween.Hash("position",new Vector3(-1.85f,-1.4f,0f),"time",1f,"easeType",iTween.EaseType.easeInQuad));
						var ct_sp2 = GameObject.Find ("Catim").transform.FindChild("anim_ct").FindChild("ct_3").FindChild("eggplant_ht2").gameObject;
						iTween.MoveTo(ct_sp2.gameObject,iTween.Hash("position",new Vector3(-1.8f,-1.8f,0f),"time",0.9f,"easeType",iTween.EaseType.easeInQuad));
						var ct_sp3 = GameObject.Find ("Catim").transform.FindChild("anim_ct").FindChild("ct_3").FindChild("eggplant_ht3").gameObject;
						iTween.MoveTo(ct_sp3.gameObject,iTween.Hash("position",new Vector3(-2.7f,-1.4f,0f),"time",0.7f,"easeType",iTween.EaseType.easeInQuad));
						var ct_sp4 = GameObject.Find ("Catim").transform.FindChild("anim_ct").FindChild("ct_3").FindChild("eggplant_ht4").gameObject;
						iTween.MoveTo(ct_sp4.gameObject,iTween.Hash("position",new Vector3(-2.6f,-1.9f,0f),"time",0.5f,"easeType",iTween.EaseType.easeInQuad));
						// Runs after the longest eggplant tween (1 s) has had time to finish, so
						// c1's fixed rotations apply to pieces that have already settled.
						Invoke ("c1",1.5f);
					}

					if (obj.tag == "hoahong")
					{
						obj.gameObject.GetComponent<SpriteRenderer>().sprite = hoa_hong_thoi;
						var h_sp1 = GameObject.Find ("Hoahong").transform.FindChild("anim_hh").FindChild("hh_3").FindChild("cuong_hh_0").FindChild("hoa_h_ht_1").FindChild("canh_hoa_1").gameObject;
						iTween.MoveTo(h_sp1.gameObject,iTween.Hash("position",new Vector3(0.46f,-3.34f,0f),"time",1f,"easeType",iTween.EaseType.easeInQuad));

						var h_sp2 = GameObject.Find ("Hoahong").transform.FindChild("anim_hh").FindChild("hh_3").FindChild("cuong_hh_1").FindChild("hoa_h_ht_2").FindChild("canh_hoa_2").gameObject;
						iTween.MoveTo(h_sp2.gameObject,iTween.Hash("position",new Vector3(1f,-3.3f,0f),"time",0.9f,"easeType",iTween.EaseType.easeInQuad));

						var h_sp3 = GameObject.Find ("Hoahong").transform.FindChild("anim_hh").FindChild("hh_3").FindChild("cuong_hh_2").FindChild("hoa_h_ht_3").FindChild("canh_hoa_3").gameObject;
						iTween.MoveTo(h_sp3.gameObject,iTween.Hash("position",new Vector3(-0.2f,-3f,0f),"time",0.7f,"easeType",iTween.EaseType.easeInQuad));

						var h_sp4 = GameObject.Find ("Hoahong").transform.FindChild("anim_hh").FindChild("hh_3").FindChild("cuong_hh_3").FindChild("hoa_h_ht_4").FindChild("canh_hoa_4").gameObject;
						iTween.MoveTo(h_sp4.gameObject,iTween.Hash("position",new Vector3(1.3f,-3f,0f),"time",0.5f,"easeType",iTween.EaseType.easeInQuad));
					}
					if (obj.tag == "huongduong")
					{
						obj.gameObject.GetComponent<SpriteRenderer>().sprite = huong_duong_thoi;
					}
					if (obj.tag == "mattroi")
					{
						obj.gameObject.GetComponent<SpriteRenderer>().sprite = mat_troi_thoi;
					}
				}
				// This sits outside the activeSelf check, so it is queued once for every element
				// of Sprite_new. With three elements, next is queued three times two seconds out.
				// An empty Sprite_new queues nothing, and Harvest is never loaded from this
				// branch.
				Invoke("next",2f);
			}
		}
	}

	/// <summary>
	/// Shares the same pause-and-load steps as the Tong == 21 branch. FindGameObjectWithTag needs
	/// an active object tagged BGM that carries an AudioSource.
	/// </summary>
	void next()
	{
		GameObject.FindGameObjectWithTag ("BGM").GetComponent<AudioSource> ().Pause ();
		Application.LoadLevel ("Harvest");
	}
	/// <summary>
	/// Sets each eggplant piece's local rotation directly, overriding any rotation left by earlier
	/// tweens. -270° and 90° about z give the same orientation.
	/// </summary>
	void c1()
	{
		var ct_sp1 = GameObject.Find ("Catim").transform.FindChild("anim_ct").FindChild("ct_3").FindChild("eggplant_ht1").gameObject;
		ct_sp1.transform.localRotation = Quaternion.Euler (0f,0f,90f);
		var ct_sp2 = GameObject.Find ("Catim").transform.FindChild("anim_ct").FindChild("ct_3").FindChild("eggplant_ht2").gameObject;
		ct_sp2.transform.localRotation = Quaternion.Euler (0f,0f,-270f);
		var ct_sp3 = GameObject.Find ("Catim").transform.FindChild("anim_ct").FindChild("ct_3").FindChild("eggplant_ht3").gameObject;
		ct_sp3.transform.localRotation = Quaternion.Euler (0f,0f,-90f);
		var ct_sp4 = GameObject.Find ("Catim").transform.FindChild("anim_ct").FindChild("ct_3").FindChild("eggplant_ht4").gameObject;
		ct_sp4.transform.localRotation = Quaternion.Euler (0f,0f,-101f);
	}
}
