using UnityEngine;

public class crashed_detect : MonoBehaviour {

	public static int a1 = 0;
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
	/// The checks read a1 before it is incremented: hit 2 hides im1, hit 3 hides im2, hit 5 hides
	/// im3, and hit 7 starts the fire with fail 3s later.
	/// </summary>
	void OnCollisionEnter (Collision col){
		
		if (col.gameObject.name == "PoliceCar (1)") {
			if (a1 == 1) {
				im1.SetActive (false);
				Invoke ("dely", 2f);
			}

			if (a1 == 2) {
				im2.SetActive (false);
				Invoke ("dely", 2f);

			}
			if (a1 == 4) {
				im3.SetActive (false);
				sm.SetActive (true);
				Invoke ("dely", 2f);
			}
			if (a1 == 6) {
				AudioListener.volume = 0;
				fire.SetActive (true);
				controls.SetActive (false);

				Invoke ("fires", 3f);
			}
			a1++;
			// a shows on the first five hits only, and every hit hides it three seconds later.
			if (a1 <= 5) {
				a.SetActive (true);
				
			}
			Invoke ("offfed", 3f);
		}
	}	
}
