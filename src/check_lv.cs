/*
 * Picks a result panel when the scene wakes, from the static score Giodo_controller.Tong: 21 shows
 * "perfect", 10 to 20 shows "creat", and below 10 shows "bad" and swaps the smiling lip for the
 * sad one.
 */
using UnityEngine;

public class check_lv : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
		// Only exactly 21 counts as perfect; a value above 21 matches none of the three branches,
		// so no panel is shown.
		if(Giodo_controller.Tong == 21){
			GameObject b0 = GameObject.Find("Complete").transform.FindChild("perfect").gameObject;
			b0.gameObject.SetActive(true);
			// cuoi runs 0.5 s later and turns on music_cuoi only when the loaded scene is Harvest.
			Invoke("cuoi",0.5f);
		}
		if(Giodo_controller.Tong <21 && Giodo_controller.Tong >=10){
			GameObject b0 = GameObject.Find("Complete").transform.FindChild("creat").gameObject;
			b0.gameObject.SetActive(true);
		}
		if(Giodo_controller.Tong <10){
			GameObject b0 = GameObject.Find("Complete").transform.FindChild("bad").gameObject;
			b0.gameObject.SetActive(true);
			GameObject lip_smile = GameObject.Find("a").transform.FindChild("lip_smile").gameObject;lip_smile.gameObject.SetActive(false);
			GameObject lip_sad = GameObject.Find("a").transform.FindChild("lip_sad").gameObject;lip_sad.gameObject.SetActive(true);
		}
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void cuoi(){
		if (Application.loadedLevelName=="Harvest"){
			GameObject M = GameObject.Find("a").transform.FindChild("music_cuoi").gameObject;M.gameObject.SetActive(true);
		}
	}
}
