using UnityEngine;

public class cameras : MonoBehaviour {
	public GameObject cam1;
	public GameObject cam2;
	// Use this for initialization
	void Start () {
		Invoke ("camoff", 2.0f);
	}
	
	// Update is called once per frame
	void Update () {
	}

	void camoff(){
		cam1.SetActive (true);
		cam2.SetActive (false);
	}
}
