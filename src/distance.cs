/*
 * Each frame shows the distance to other, rounded to one decimal, and sets the static check flag
 * and escapeing according to a 300-unit threshold.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class distance : MonoBehaviour {

	public Transform other;
	public Text t;
	public GameObject escapeing;
	public static int check = 0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		double dist = Vector3.Distance (other.position, transform.position);
		double rounded = System.Math.Round (dist, 1);
		t.text = rounded+"/Km";
		// The test uses the unrounded value, so 299.96 displays as 300 but still counts as under
		// the threshold.
		if (dist>=300) {
			check = 1;
			escapeing.SetActive (true);

		}
		else{
			check = 0;
			escapeing.SetActive (false);
		}

	}
}
