using UnityEngine;

public class music : MonoBehaviour {
	
	public GameObject music_bg;

	// Use this for initialization
	void Awake()
	{
		// Reuses a music object tagged "BGM" that survived an earlier scene, so music never
		// doubles.
		GameObject a = GameObject.FindGameObjectWithTag ("BGM");
		if (!a) 
		{
			a = (GameObject)Instantiate (music_bg,  transform.position, Quaternion.identity);
		}

		DontDestroyOnLoad (a);
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
