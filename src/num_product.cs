/*
 * Shows one of Giodo_controller's static product counts in this object's Text, choosing which
 * count by the object's name and refreshing it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class num_product : MonoBehaviour {

	Text _txt;

	// Use this for initialization
	void Start () {
	
		// Cached once here, since Update reads it on every frame.
		_txt = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {

		// A name that matches none of these leaves the text unchanged; the "0" format below shows
		// no decimal digits.
		if (gameObject.name == "txtDua") {

				_txt.text = Giodo_controller.num_dua.ToString ("0");			

		} else if (gameObject.name == "txtCachua") {
				_txt.text = Giodo_controller.num_cachua.ToString ();
			

		} else if (gameObject.name == "txtCatim") {

				_txt.text = Giodo_controller.num_catim.ToString ();
			

		} else if (gameObject.name == "txtMattroi") {

				_txt.text = Giodo_controller.num_mattroi.ToString ();
	
	} else if (gameObject.name == "txtHoahong") {

		_txt.text = Giodo_controller.num_hoahong.ToString ();
		
	} else if (gameObject.name == "txtHuongduong") {
		
		_txt.text = Giodo_controller.num_huongduong.ToString ();
		
	}
	}
}
