/*
 * When an object named "Sedan (1)" enters this trigger, activates car and pl and deactivates car1
 * and pl1.
 */
using UnityEngine;

public class cam_opens : MonoBehaviour {
	public GameObject car;
	public GameObject car1;
		public GameObject pl;
	public GameObject pl1;

		void OnTriggerEnter (Collider col ) {
			if (col.gameObject.name == "Sedan (1)") {
				pl1.SetActive (false);
				car.SetActive (true);
				car1.SetActive (false);
				pl.SetActive (true);
			}
		}
	}
