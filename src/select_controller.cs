/*
 * Runs a fixed pick-up sequence. Touching a named item hides it, clears the notes, plays a sound
 * and reveals a matching "_h" object; one second later the next item's note appears and its
 * collider is enabled. The chain runs car_turtle, corf, shovel, jar, gloves, the three flower
 * seeds, then watermelon, eggplant and tomato seeds, and ends with fertilizer_2. The helper
 * methods find entries in the inspector arrays by name and act on each match, so duplicate names
 * are all affected.
 */
using UnityEngine;

public class select_controller : MonoBehaviour {

	public GameObject[] icon;
	public GameObject[] NV;
	public GameObject[] note;
	
	/// <summary>
	/// Objects whose Collider2D is switched on or off, which controls the item that can be touched
	/// next.
	/// </summary>
	public GameObject[] collider;
	/// <summary>
	/// Highlight objects faded by bold_color and bold_color_false.
	/// </summary>
	public GameObject[] color;
	/// <summary>
	/// Target alpha for bold_color; it is shared by all instances and stays 0 until set elsewhere.
	/// </summary>
	public static float aa;
	
	void Awake(){

		// Makes car_turtle_h fully transparent at once; the car_turtle pickup fades it back to
		// alpha 1.
		bold_color_false ("car_turtle_h");
		
	}

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

	}

	//Xử lí
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.name == "car_turtle") {
			other.gameObject.SetActive(false);
			GameObject a = GameObject.Find ("car_turtle_h");
			// car_turtle is the only item revealed by fading rather than by activation through NV.
			iTween.FadeTo (a.gameObject, 1f, 0f);
			note_controller_false ();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource>().Play();
			// Delayed so the next step, the note and collider for corf, appears one second after
			// the pickup.
			Invoke("a1",1f);
		}

		if (other.name == "corf") {
						other.gameObject.SetActive(false);
				NV_controller ("corf_h");
			note_controller_false();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource>().Play();
			Invoke("a2",1f);
				}

		if (other.name == "shovel") {
						other.gameObject.SetActive(false);
				NV_controller ("shovel_h");
			note_controller_false();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource>().Play();
			Invoke("a3",1f);
				}
		if (other.name == "jar") {
			other.gameObject.SetActive(false);
			NV_controller ("jar_h");
			note_controller_false();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource>().Play();
			Invoke("a4",1f);
		}
		if (other.name == "gloves") {
			other.gameObject.SetActive(false);
			NV_controller ("gloves_h");
			note_controller_false();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource>().Play();
			Invoke("a5",1f);
		}
		if (other.name == "flower_seeds_1") {
			other.gameObject.SetActive(false);
			NV_controller ("flower_seeds_1_h");
			note_controller_false();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource>().Play();
			Invoke("a6",1f);
		}
		if (other.name == "flower_seeds_2") {
			other.gameObject.SetActive(false);
			NV_controller ("flower_seeds_2_h");
			note_controller_false();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource>().Play();
			Invoke("a7",1f);
		}
		if (other.name == "flower_seeds_3") {
			other.gameObject.SetActive(false);
			NV_controller ("flower_seeds_3_h");
			note_controller_false();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource>().Play();
			Invoke("a8",1f);
		}
		if (other.name == "watermelon_seeds") {
			other.gameObject.SetActive(false);
			NV_controller ("watermelon_seeds_h");
			note_controller_false();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource>().Play();
			Invoke("a9",1f);
		}
		if (other.name == "eggplant_seeds") {
			other.gameObject.SetActive(false);
			NV_controller ("eggplant_seeds_h");
			note_controller_false();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource>().Play();
			Invoke("a10",1f);
		}
		if (other.name == "tomato_seeds") {
			other.gameObject.SetActive(false);
			NV_controller ("tomato_seeds_h");
			note_controller_false();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource>().Play();
			Invoke("a11",1f);
		}
		if (other.name == "fertilizer_2") {
			other.gameObject.SetActive(false);
			NV_controller ("fertilizer_h");
			note_controller_false();
			GameObject.Find ("Music_laydovat").GetComponent<AudioSource>().Play();
			// This is the last item: chimkeu runs at 0.5 s, bird at 1 s, and next_scennes shows
			// btn_go at 2 s.
			Invoke("chimkeu",0.5f);	
				}
	}
	
	//Hiện các nhân vật ngoài scene GODO :e 
	
	public void NV_controller(string a)
	{
		foreach(GameObject i in NV)
		{
			if(i.name == a)
			{
				i.SetActive (true);
			}
		}
	}

	//Tắt các nhân vật ngoài scene GODO :e
	public void NV_controller_false(string a)
	{
		foreach(GameObject i in NV)
		{
			if(i.name == a)
			{
				i.SetActive (false);
			}
		}
	}

	//Trả nhân vật về vị trí ban đầu
	public void foliage_controller(string a)
	{
		foreach(GameObject i in NV)
		{
			if(i.name == a)
			{
				// A duration of zero moves the match to (0,0,0) immediately.
				iTween.MoveTo(i.gameObject,new Vector3 (0,0,0),0f);
			}

		}
	}

	//Hiện note trỏ vào icon
	public void note_controller(string a)
	{
		foreach(GameObject i in note)
		{
			if(i.name == a)
			{
				i.SetActive (true);
			}
			
		}
	}

	//Tắt hết note
	public void note_controller_false()
	{
		// Deactivates every note whatever its name, so only a note shown afterwards stays visible.
		foreach(GameObject i in note)
		{
			i.SetActive (false);
		}
	}

	//Bật Colider của icon để người dùng click vào lấy
	public void collider_controller(string a)
	{
		foreach(GameObject i in collider)
		{
			if(i.name == a)
			{
				// Only the component is toggled; the object stays active and visible.
				i.gameObject.GetComponent<Collider2D>().enabled = true;
				
			}
		}
	}

	//Tắt Colider để người dùng kg đk click vào icon đã lấy nữa
	public void collider_controller_false(string a)
	{
		foreach(GameObject i in collider)
		{
			if(i.name == a)
			{
				i.gameObject.GetComponent<Collider2D>().enabled = false;
				
			}
		}
	}

	//Tắt Bold color
	public void bold_color_false(string a)
	{
		foreach(GameObject i in color)
		{
			if(i.name == a)
			{
				iTween.FadeTo(i.gameObject,0f,0f);
			}
		}
	}
	
	//Bật Bold color
	public void bold_color(string a)
	{
		foreach(GameObject i in color)
		{
			if(i.name == a)
			{
				// Fades to alpha aa over one second.
				iTween.FadeTo(i.gameObject,aa,1f);
			}
		}
	}
	/// <summary>
	/// Each aN continues the chain after the item before it: a1 follows car_turtle and opens corf,
	/// and so on up to a11, which follows tomato_seeds.
	/// </summary>
	void a1()
	{
		note_controller ("note_corf");
		collider_controller ("corf");
	}
	void a2()
	{
		note_controller ("note_shovel");
		collider_controller ("shovel");
	}
	void a3()
	{
		note_controller ("note_jar");
		collider_controller ("jar");
	}
	void a4()
	{
		note_controller ("note_gloves");
		collider_controller ("gloves");
	}
	void a5()
	{
		note_controller ("note_flower_seeds_1");
		collider_controller ("flower_seeds_1");
	}
	void a6()
	{
		note_controller ("note_flower_seeds_2");
		collider_controller ("flower_seeds_2");
	}
	void a7()
	{
		note_controller ("note_flower_seeds_3");
		collider_controller ("flower_seeds_3");
	}
	void a8()
	{
		note_controller ("note_watermelon_seeds");
		collider_controller ("watermelon_seeds");
	}
	void a9()
	{
		note_controller ("note_eggplant_seeds");
		collider_controller ("eggplant_seeds");
	}
	void a10()
	{
		note_controller ("note_tomato_seeds");
		collider_controller ("tomato_seeds");
	}
	void a11()
	{
		// After the tomato seeds, this points to the final item, fertilizer_2.
		note_controller ("note_fertilizer_1");
		collider_controller ("fertilizer_2");
	}
	void chimkeu()
	{
		GameObject.Find ("Music_chimkeu").GetComponent<AudioSource> ().Play ();
		Invoke("bird",0.5f);
	}
	void bird()
	{
		Invoke ("next_scennes", 1f);
	}
	void bay()
	{
		GameObject object_bay = GameObject.Find ("bird_fly");
		// Flies bird_fly linearly to (5.9,-0.8,0) over six seconds.
		iTween.MoveTo (object_bay.gameObject, iTween.Hash ("position", new Vector3 (5.9f, -0.8f, 0), "time", 6f, "easeType", iTween.EaseType.linear));
		
	}
	
	void nhac()
	{
		// Pauses rather than stops, so playback can resume from the same point.
		GameObject.Find ("Music_chimdapcanh").GetComponent<AudioSource>().Pause();
	}
	void next_scennes()
	{
		// btn_go is held in NV, so the closing button is shown through the same activation helper.
		NV_controller ("btn_go");
	}
	

}
