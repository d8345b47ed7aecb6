using UnityEngine;

public class crashed_detect : MonoBehaviour {

	public static int crashes = 0;
	public GameObject a;
	public GameObject im1;
	public GameObject im2;
	public GameObject im3;
	public GameObject  fail;
	public GameObject sm;
	public GameObject fire;
	public GameObject controls;
	void offfed(){
		a.SetActive (false);
	}

	void dely(){
	}
	void fires(){
		fail.SetActive (true);

	}
	/// <summary>
	/// The checks read crashes before it is incremented: hit 2 hides im1, hit 3 hides im2, hit 5 hides
	/// im3, and hit 7 starts the fire with fail 3s later.
	/// </summary>
	void OnCollisionEnter (Collision col){
		
		if (col.gameObject.name == "PoliceCar (1)") {
			if (crashes == 1) {
				im1.SetActive (false);
				Invoke ("dely", 2f);
			}

			if (crashes == 2) {
				im2.SetActive (false);
				Invoke ("dely", 2f);

			}
			if (crashes == 4) {
				im3.SetActive (false);
				sm.SetActive (true);
				Invoke ("dely", 2f);
			}
			if (crashes == 6) {
				AudioListener.volume = 0;
				fire.SetActive (true);
				controls.SetActive (false);

				Invoke ("fires", 3f);
			}
			crashes++;
			// a shows on the first five hits only, and every hit hides it three seconds later.
			if (crashes <= 5) {
				a.SetActive (true);
				
			}
			Invoke ("offfed", 3f);
		}
	}	
}
