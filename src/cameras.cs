using UnityEngine;

public class cameras : MonoBehaviour {
	public GameObject cam1;
	public GameObject cam2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// This runs every frame, so camoff keeps firing two seconds after each frame.
		Invoke ("camoff", 2.0f);
	}

	void camoff(){
		cam1.SetActive (true);
		cam2.SetActive (false);
	}
}
