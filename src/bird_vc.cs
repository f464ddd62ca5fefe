/*
 * Runs a collect-and-deliver sequence for the bird. Entering a trigger named bugs1 to bugs11 plays
 * a sound, hides that bug, has the Forest_controller in dc show "1" or "2", and steers the
 * bird_fly_batsau SimpleAI2D toward Back. Entering jar_h advances the shared counter check_bugs,
 * which picks one of a3 to a13. Each of a3 to a12 passes the next bug's name to
 * dc.collider_controller and steers the bird to the matching Go_n target. After the eleventh
 * delivery, a13 starts a timed chain through sau, mua, mua_1, mua_2 and complete, which ends in
 * giodo.
 */
using UnityEngine;

public class bird_vc : MonoBehaviour {
	/// <summary>
	/// Scene controller, looked up in Start; every branch below calls into it, so a trigger that
	/// arrives before Start has run would fail on a null reference.
	/// </summary>
	public Forest_controller dc;
	/// <summary>
	/// Steering component on bird_fly_batsau; the methods below retarget it by assigning its Player
	/// transform.
	/// </summary>
	public SimpleAI2D SP;
	/// <summary>
	/// Counts jar_h entries and is never reset in this class; values 1 to 11 choose a3 to a13, and
	/// any later entry matches no branch.
	/// </summary>
	public int check_bugs;
	// Use this for initialization
	void Start () {
		// Both lookups go by object name, so the objects "controll" and "bird_fly_batsau" must
		// exist and be active when Start runs.
		dc=GameObject.Find("controll").GetComponent<Forest_controller>();
		SP = GameObject.Find("bird_fly_batsau").GetComponent<SimpleAI2D>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The eleven bug branches differ only in the value passed to NV_controller ("1" for odd
	/// numbers, "2" for even ones) and in the delay before the c method. Because the comparisons
	/// are exact name matches, a collider with any other name does nothing.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if (other.name == "bugs1"){
			GameObject.Find("Music_laydovat").GetComponent<AudioSource>().Play();
			other.gameObject.SetActive(false);
			// Odd-numbered bugs show "1", and the matching jar_h step later hides "1" again;
			// even-numbered bugs do the same with "2".
			dc.NV_controller("1");
			// a2 points the bird at Back's Target 0.2 s after the back-flight animation starts.
			GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau");Invoke("a2",0.2f);
			// Each bug branch passes jar_h to dc.collider_controller; the jar_h branch below turns
			// that collider off once it is entered, so every bug allows exactly one counted
			// delivery.
			dc.collider_controller("jar_h");
			// The delay before the c method grows with the bug number, from 1 s for bugs1 to 3.5 s
			// for bugs11.
			Invoke("c1",1f);
		}
		if (other.name == "bugs2"){
			GameObject.Find("Music_laydovat").GetComponent<AudioSource>().Play();
			other.gameObject.SetActive(false);
			dc.NV_controller("2");
			GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau");Invoke("a2",0.2f);
			dc.collider_controller("jar_h");
			Invoke("c2",1f);
		}
		if (other.name == "bugs3"){
			GameObject.Find("Music_laydovat").GetComponent<AudioSource>().Play();
			other.gameObject.SetActive(false);
			dc.NV_controller("1");
			GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau");Invoke("a2",0.2f);
			dc.collider_controller("jar_h");
			Invoke("c3",1f);
		}
		if (other.name == "bugs4"){
			GameObject.Find("Music_laydovat").GetComponent<AudioSource>().Play();
			other.gameObject.SetActive(false);
			dc.NV_controller("2");
			GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau");Invoke("a2",0.2f);
			dc.collider_controller("jar_h");
			Invoke("c4",1.5f);
		}
		if (other.name == "bugs5"){
			GameObject.Find("Music_laydovat").GetComponent<AudioSource>().Play();
			other.gameObject.SetActive(false);
			dc.NV_controller("1");
			GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau");Invoke("a2",0.2f);
			dc.collider_controller("jar_h");
			Invoke("c5",2f);
		}
		if (other.name == "bugs6"){
			GameObject.Find("Music_laydovat").GetComponent<AudioSource>().Play();
			other.gameObject.SetActive(false);
			dc.NV_controller("2");
			GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau");Invoke("a2",0.2f);
			dc.collider_controller("jar_h");
			Invoke("c6",2.5f);
		}
		if (other.name == "bugs7"){
			GameObject.Find("Music_laydovat").GetComponent<AudioSource>().Play();
			other.gameObject.SetActive(false);
			dc.NV_controller("1");
			GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau");Invoke("a2",0.2f);
			dc.collider_controller("jar_h");
			Invoke("c7",2.5f);
		}
		if (other.name == "bugs8"){
			GameObject.Find("Music_laydovat").GetComponent<AudioSource>().Play();
			other.gameObject.SetActive(false);
			dc.NV_controller("2");
			GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau");Invoke("a2",0.2f);
			dc.collider_controller("jar_h");
			Invoke("c8",2.5f);
		}
		if (other.name == "bugs9"){
			GameObject.Find("Music_laydovat").GetComponent<AudioSource>().Play();
			other.gameObject.SetActive(false);
			dc.NV_controller("1");
			GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau");Invoke("a2",0.2f);
			dc.collider_controller("jar_h");
			Invoke("c9",3f);
		}
		if (other.name == "bugs10"){
			GameObject.Find("Music_laydovat").GetComponent<AudioSource>().Play();
			other.gameObject.SetActive(false);
			dc.NV_controller("2");
			GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau");Invoke("a2",0.2f);
			dc.collider_controller("jar_h");
			Invoke("c10",3.5f);
		}
		if (other.name == "bugs11"){
			GameObject.Find("Music_laydovat").GetComponent<AudioSource>().Play();
			other.gameObject.SetActive(false);
			dc.NV_controller("1");
			GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau");Invoke("a2",0.2f);
			dc.collider_controller("jar_h");
			Invoke("c11",3.5f);
		}
		// check_bugs is incremented before it is compared. With three deliveries, for example, the
		// value becomes 3: "1" is hidden, "bugs3_h" is shown, and a5 runs 0.2 s later, naming
		// bugs4 and Go_4.
		if (other.name == "jar_h"){
			check_bugs++;
			// This stops a second jar_h entry from counting until a bug branch calls
			// collider_controller("jar_h") again.
			other.GetComponent<Collider2D>().enabled = false;
			if(check_bugs == 1){
				dc.NV_controller_false("1");
				dc.NV_controller("bugs1_h");
				Invoke("a3",0.2f);
			}
			if(check_bugs == 2){
				dc.NV_controller_false("2");
				dc.NV_controller("bugs2_h");
				Invoke("a4",0.2f);
			}
			if(check_bugs == 3){
				dc.NV_controller_false("1");
				dc.NV_controller("bugs3_h");
				Invoke("a5",0.2f);
			}
			if(check_bugs == 4){
				dc.NV_controller_false("2");
				dc.NV_controller("bugs4_h");
				Invoke("a6",0.2f);
			}
			if(check_bugs == 5){
				dc.NV_controller_false("1");
				dc.NV_controller("bugs5_h");
				Invoke("a7",0.2f);
			}
			if(check_bugs == 6){
				dc.NV_controller_false("2");
				dc.NV_controller("bugs6_h");
				Invoke("a8",0.2f);
			}
			if(check_bugs == 7){
				dc.NV_controller_false("1");
				dc.NV_controller("bugs7_h");
				Invoke("a9",0.2f);
			}
			if(check_bugs == 8){
				dc.NV_controller_false("2");
				dc.NV_controller("bugs8_h");
				Invoke("a10",0.2f);
			}
			if(check_bugs == 9){
				dc.NV_controller_false("1");
				dc.NV_controller("bugs9_h");
				Invoke("a11",0.2f);
			}
			if(check_bugs == 10){
				dc.NV_controller_false("2");
				dc.NV_controller("bugs10_h");
				Invoke("a12",0.2f);
			}
			if(check_bugs == 11){
				dc.NV_controller_false("1");
				dc.NV_controller("bugs11_h");
				Invoke("a13",0.2f);
			}
		}
	}
	/// <summary>
	/// Invoked from every bug branch, so the bird always heads to Back's Target before delivering.
	/// </summary>
	void a2(){
		SP.Player = GameObject.Find("Back").transform.FindChild("Target");
	}
	/// <summary>
	/// a3 to a12 share one pattern: play chim_bay_1, pass bug N+1 to dc.collider_controller, target
	/// Go_(N+1), play one of five Music_batsau sources in rotation, and schedule the matching b
	/// method. The b method runs after the same delay that the c method had for bug N+1.
	/// </summary>
	void a3(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_1");
		dc.collider_controller("bugs2");
		SP.Player = GameObject.Find("Go_2").transform.FindChild("Target");
		GameObject.Find("Music_batsau1").GetComponent<AudioSource>().Play();Invoke("b1",1f);
	}
	void a4(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_1");
		dc.collider_controller("bugs3");
		SP.Player = GameObject.Find("Go_3").transform.FindChild("Target");
		GameObject.Find("Music_batsau2").GetComponent<AudioSource>().Play();Invoke("b2",1f);
	}
	void a5(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_1");
		dc.collider_controller("bugs4");
		SP.Player = GameObject.Find("Go_4").transform.FindChild("Target");
		GameObject.Find("Music_batsau3").GetComponent<AudioSource>().Play();Invoke("b3",1.5f);
	}
	void a6(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_1");
		dc.collider_controller("bugs5");
		SP.Player = GameObject.Find("Go_5").transform.FindChild("Target");
		GameObject.Find("Music_batsau4").GetComponent<AudioSource>().Play();Invoke("b4",2f);
	}
	void a7(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_1");
		dc.collider_controller("bugs6");
		SP.Player = GameObject.Find("Go_6").transform.FindChild("Target");
		GameObject.Find("Music_batsau5").GetComponent<AudioSource>().Play();Invoke("b5",2f);
	}
	void a8(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_1");
		dc.collider_controller("bugs7");
		SP.Player = GameObject.Find("Go_7").transform.FindChild("Target");
		GameObject.Find("Music_batsau1").GetComponent<AudioSource>().Play();Invoke("b6",2.5f);
	}
	void a9(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_1");
		dc.collider_controller("bugs8");
		SP.Player = GameObject.Find("Go_8").transform.FindChild("Target");
		GameObject.Find("Music_batsau2").GetComponent<AudioSource>().Play();Invoke("b7",2.5f);
	}
	void a10(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_1");
		dc.collider_controller("bugs9");
		SP.Player = GameObject.Find("Go_9").transform.FindChild("Target");
		GameObject.Find("Music_batsau3").GetComponent<AudioSource>().Play();Invoke("b8",3f);
	}
	void a11(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_1");
		dc.collider_controller("bugs10");
		SP.Player = GameObject.Find("Go_10").transform.FindChild("Target");
		GameObject.Find("Music_batsau4").GetComponent<AudioSource>().Play();Invoke("b9",3.5f);
	}
	void a12(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_1");
		dc.collider_controller("bugs11");
		SP.Player = GameObject.Find("Go_11").transform.FindChild("Target");
		GameObject.Find("Music_batsau5").GetComponent<AudioSource>().Play();Invoke("b10",3.5f);
	}
	/// <summary>
	/// Last step, reached when check_bugs is 11. No further bug is named here. The bird idles and
	/// heads to Back_complete, sau runs 1 s later and mua 2 s later.
	/// </summary>
	void a13(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("Idle");
		SP.Player = GameObject.Find("Back_complete").transform.FindChild("Target");
		Invoke("sau",1f);Invoke("mua",2f);
	}
	//////////////////BAT SAU
	void b1(){
		// b1 to b10 all play chim_bay_2; they exist separately only because each a method invokes
		// its own one by name.
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_2");
	}
	void b2(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_2");
	}
	void b3(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_2");
	}
	void b4(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_2");
	}
	void b5(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_2");
	}
	void b6(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_2");
	}
	void b7(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_2");
	}
	void b8(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_2");
	}
	void b9(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_2");
	}
	void b10(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_2");
	}
	//////////////////BAY SAU 1
	void c1(){
		// c1 to c11 all play chim_bay_sau1 on the bird after the delay chosen in their bug branch.
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau1");
	}
	void c2(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau1");
	}
	void c3(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau1");
	}
	void c4(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau1");
	}
	void c5(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau1");
	}
	void c6(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau1");
	}
	void c7(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau1");
	}
	void c8(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau1");
	}
	void c9(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau1");
	}
	void c10(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau1");
	}
	void c11(){
		GameObject H = GameObject.Find("bird_fly_batsau");H.GetComponent<Animator>().Play("chim_bay_sau1");
	}
	void sau(){
		// jar_h is reached through the parent "a" with FindChild, because GameObject.Find only
		// returns active objects and so would miss it if it were inactive.
		GameObject jar_h = GameObject.Find("a").transform.FindChild("jar_h").gameObject;
		// iTween moves jar_h to a fixed world point over 1 s.
		iTween.MoveTo(jar_h.gameObject, new Vector3(2.64f,-0.47f,0), 1f);
		dc.NV_controller_false("tau_om");
		dc.NV_controller("tay");
		dc.NV_controller("gloves_h2");
	}
	void mua(){
		GameObject May = GameObject.Find ("May");
		// The move takes 2 s; mua_1 follows at 2.5 s, after May has arrived.
		iTween.MoveTo (May.gameObject, iTween.Hash("position",new Vector3(4.0f,-1.0f,0f),"time",2f,"easeType", iTween.EaseType.linear));
		Invoke("mua_1",2.5f);
	}
	void mua_1(){
		// Shows "mua" for 16 s before mua_2 hides it.
		dc.NV_controller ("mua");
		Invoke ("mua_2", 16f);
	}
	/// <summary>
	/// Timeline from a13 at t: sau at t+1, mua at t+2, May arrives at t+4, mua_1 at t+4.5, mua_2 at
	/// t+20.5, and complete at t+21.5, when May is back at the origin.
	/// </summary>
	void mua_2(){
		dc.NV_controller_false ("mua");
		GameObject May = GameObject.Find ("May");
		iTween.MoveTo (May.gameObject, iTween.Hash("position",new Vector3(0f,0f,0f),"time",1f,"easeType", iTween.EaseType.linear));
		Invoke("complete",1f);
	}
	void complete(){
		// Each plant animator is found as a named child of its parent, so only the parents need to
		// be active for GameObject.Find.
		GameObject Dua = GameObject.Find("Dua").transform.FindChild("anim_dh").gameObject;
		Dua.GetComponent<Animator> ().Play ("anim_dua_2");
		GameObject Cachua = GameObject.Find("Cachua").transform.FindChild("anim_cc").gameObject;
		Cachua.GetComponent<Animator> ().Play ("anim_cc_2");
		GameObject Catim = GameObject.Find("Catim").transform.FindChild("anim_ct").gameObject;
		Catim.GetComponent<Animator> ().Play ("anim_ct_2");
		GameObject Hoahong = GameObject.Find("Hoahong").transform.FindChild("anim_hh").gameObject;
		Hoahong.GetComponent<Animator> ().Play ("anim_hh_2");
		GameObject Hoahuongduong = GameObject.Find("Hoahuongduong").transform.FindChild("anim_hd").gameObject;
		Hoahuongduong.GetComponent<Animator> ().Play ("anim_hd_2");
		GameObject Hoamattroi = GameObject.Find("Hoamattroi").transform.FindChild("anim_mt").gameObject;
		Hoamattroi.GetComponent<Animator> ().Play ("anim_mt_2");
		// Offsets from this call: raqua at 1.9 s, star flashes at 2.5, 3.5 and 8.5 s, qualon1 at 4
		// s, qualon2 at 10 s, and giodo last at 12 s.
		Invoke ("raqua", 1.9f);
		Invoke ("qualon1", 4f);
		Invoke ("qualon2", 10f);
		Invoke ("giodo", 12f);
		Invoke ("sao_qua_on", 2.5f);
		// The second scheduling gives a second fruit-star flash from 8.5 s to 9.2 s, after the
		// first one from 2.5 s to 3.2 s has ended.
		Invoke ("sao_qua_on", 8.5f);
		Invoke ("sao_hoa_on", 3.5f);
	}
	void sao_qua_on(){
		// sao_1 to sao_3 are reached through the active parent Sao_all, since GameObject.Find
		// could not locate them while they are inactive.
		GameObject sao1 = GameObject.Find("Sao_all").transform.FindChild("sao_1").gameObject;
		sao1.gameObject.SetActive (true);
		GameObject sao2 = GameObject.Find("Sao_all").transform.FindChild("sao_2").gameObject;
		sao2.gameObject.SetActive (true);
		GameObject sao3 = GameObject.Find("Sao_all").transform.FindChild("sao_3").gameObject;
		sao3.gameObject.SetActive (true);
		// Each flash lasts 0.7 s before sao_qua_off hides the same three stars.
		Invoke ("sao_qua_off", 0.7f);
	}
	void sao_qua_off(){
		GameObject sao1 = GameObject.Find("Sao_all").transform.FindChild("sao_1").gameObject;
		sao1.gameObject.SetActive (false);
		GameObject sao2 = GameObject.Find("Sao_all").transform.FindChild("sao_2").gameObject;
		sao2.gameObject.SetActive (false);
		GameObject sao3 = GameObject.Find("Sao_all").transform.FindChild("sao_3").gameObject;
		sao3.gameObject.SetActive (false);
	}
	void sao_hoa_on(){
		// Same pattern as the fruit stars, but for sao_4 to sao_6, shown once for 0.7 s.
		GameObject sao4 = GameObject.Find("Sao_all").transform.FindChild("sao_4").gameObject;
		sao4.gameObject.SetActive (true);
		GameObject sao5 = GameObject.Find("Sao_all").transform.FindChild("sao_5").gameObject;
		sao5.gameObject.SetActive (true);
		GameObject sao6 = GameObject.Find("Sao_all").transform.FindChild("sao_6").gameObject;
		sao6.gameObject.SetActive (true);
		Invoke ("sao_hoa_off", 0.7f);
	}
	void sao_hoa_off(){
		GameObject sao4 = GameObject.Find("Sao_all").transform.FindChild("sao_4").gameObject;
		sao4.gameObject.SetActive (false);
		GameObject sao5 = GameObject.Find("Sao_all").transform.FindChild("sao_5").gameObject;
		sao5.gameObject.SetActive (false);
		GameObject sao6 = GameObject.Find("Sao_all").transform.FindChild("sao_6").gameObject;
		sao6.gameObject.SetActive (false);
	}
	void raqua(){
		GameObject.Find("Music_raqua").GetComponent<AudioSource>().Play();
	}
	void qualon1(){
		GameObject.Find("Music_qualon1").GetComponent<AudioSource>().Play();
	}
	void qualon2(){
		GameObject.Find("Music_qualon2").GetComponent<AudioSource>().Play();
	}
	void giodo(){
		// Final step of the chain: dc.note_controller and dc.collider_controller are called with
		// note_corf and corf.
		dc.note_controller ("note_corf");
		dc.collider_controller ("corf");
	}
}
