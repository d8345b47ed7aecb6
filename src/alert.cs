/*
 * Blinks alert1 on and off in one-second steps while distance.check is 1, and hides chas four
 * seconds after Start.
 */
using UnityEngine;

public class alert : MonoBehaviour {
	public GameObject alert1;
	public GameObject chas;
	private int ch = 1;

	// Use this for initialization
	void Start () {

		Invoke ("chaseoff", 4);
	}
	
	// Update is called once per frame
	void Update () {

		if (distance.check == 1 && ch == 1) {
			// ch stays 2 until the blink loop ends, so Update starts only one loop at a time.
			ch = 2;
			alt_on();
		}

	}

	void chaseoff(){
		chas.SetActive(false);
	}

	void alt_on(){
		alert1.SetActive (true);
		Invoke ("alt_off", 1);
	}

	void alt_off(){
		alert1.SetActive (false);
		if (distance.check == 1) {
			Invoke ("alt_on", 1);		
		}
		else{
			ch = 1;		
		}
	}
}
