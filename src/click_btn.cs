/*
 * Handles clicks on btn_play and btn_go and the public btnReplay_Click: each plays music_btn, then
 * loads Select, Forest or Title one second later.
 */
using UnityEngine;

public class click_btn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (this.name == "btn_play")
		{
			GameObject.Find("music_btn").GetComponent<AudioSource>().Play();
			GameObject _gameMusic=GameObject.FindGameObjectWithTag("BGM"); 
			// Keeps the BGM-tagged music object alive across the scene load, so the music
			// continues into Select.
			DontDestroyOnLoad (_gameMusic);
			// The 1 s delay lets the click sound play before LoadLevel replaces the scene.
			Invoke("load_select",1f);
		}
		if (this.name == "btn_go")
		{
			GameObject.Find("music_btn").GetComponent<AudioSource>().Play();
			Invoke("load_forest",1f);
		}
	}
	/// <summary>
	/// Public so that a UI button event can call it; it restarts at the Title scene.
	/// </summary>
	public void btnReplay_Click()
	{
		GameObject.Find("music_btn").GetComponent<AudioSource>().Play();
		Invoke ("load_title",1f);
	}
	void load_select()
	{
		Application.LoadLevel("Select");
	}
	void load_forest()
	{
		Application.LoadLevel("Forest");
	}
	void load_title()
	{
		Application.LoadLevel("Title");
	}
}
