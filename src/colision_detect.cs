/*
 * Counts trigger entries by the object named "PoliceCar (1)" in a static counter and reacts to
 * each hit. The first three hits raise ExampleClass.Speed and hide one green indicator each. The
 * fourth hit sets that speed to zero, shows crim and stores the current map_animation.level under
 * the PlayerPrefs key "lock". It then runs a timed chain: busteds shows busted, passed waits, and
 * passes starts an ad and shows panels. Start initializes advertising only where the platform
 * supports it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class colision_detect : MonoBehaviour {
	public GameObject panels;
	public GameObject  green1;
	public GameObject green2;
	public GameObject green3;
	public GameObject crim;
	public GameObject busted;
	/// <summary>
	/// Static, so the count is shared by every instance and only restars resets it.
	/// </summary>
	public static int Count=0;
	private int check_hit = 1;
	string gameId = "YOUR_GAME_ID";
	// Use this for initialization
	void Start () {

		if (Advertisement.isSupported) {
			Advertisement.Initialize (gameId);
		}
	}
	/// <summary>
	/// Polls every half second until the ad system is initialized and an ad is ready, then shows it
	/// once.
	/// </summary>
	IEnumerator showAds (){
		print ("show adds");
		while (!Advertisement.isInitialized || !Advertisement.IsReady())
			yield return new WaitForSeconds (0.5f);
		
		Advertisement.Show ();
	}

	void passes () {
		// The ad is only requested here, so the polling starts about six seconds after the fourth
		// hit.
		StartCoroutine (showAds ());
		// Mutes all audio globally until restars restores it.
		AudioListener.volume = 0;
		panels.SetActive (true);
	}

	void passed(){
		// Worked timing: fourth hit at t, busteds at t+1, this call at t+3, passes at t+6.
		Invoke ("passes", 3.0f);
	}
	void busteds(){
		busted.SetActive (true);
		Invoke ("passed", 2.0f);
	}
	void checkeds(){
		Debug.Log ("ooo"+check_hit);
	}


	void OnTriggerEnter(Collider col)
	{

		if (col.gameObject.name == "PoliceCar (1)") {
			if (check_hit == 1) {
				
				// The counter is incremented before the checks below, so the first hit is seen as
				// Count 1.
				Count += 1;
				Debug.Log ("colide");
				// Hits 1 to 3 each add 4, so the speed is 12 above its starting value just before
				// the fourth hit sets it to 0.
				if(Count<4){
					ExampleClass.Speed = ExampleClass.Speed + 4;
				}
				
				

				if (Count == 1) {
					green1.SetActive (false);

					Invoke ("checkeds", 2f);
				}
				if (Count == 2) {
					green2.SetActive (false);

					Invoke ("checkeds", 2f);
				}
				if (Count == 3) {
					green3.SetActive (false);

					Invoke ("checkeds", 2f);
				}
				// Only the fourth hit reaches this block; hits after it only increase Count and
				// log.
				if (Count == 4) {
					ExampleClass.Speed = 0;
					crim.SetActive (true);


					// Levels 1 to 9 each write the level to "lock"; any other level leaves the
					// saved value unchanged.
					if (map_animation.level == 1) {
						PlayerPrefs.SetInt ("lock",map_animation.level);
						PlayerPrefs.Save ();
						int saved = PlayerPrefs.GetInt ("lock");
						Debug.Log ("asdsdadasdasdasdasdasdasdasdasdasd" +saved);
					}

					if (map_animation.level == 2) {
						PlayerPrefs.SetInt ("lock",map_animation.level);
						PlayerPrefs.Save ();
						int saved = PlayerPrefs.GetInt ("lock");
						Debug.Log ("asdsdadasdasdasdasdasdasdasdasdasd" +saved);
					}

					if (map_animation.level == 3) {
						PlayerPrefs.SetInt ("lock",map_animation.level);
						PlayerPrefs.Save ();
						int saved = PlayerPrefs.GetInt ("lock");
						Debug.Log ("asdsdadasdasdasdasdasdasdasdasdasd" +saved);
					}
					if (map_animation.level == 4) {
						PlayerPrefs.SetInt ("lock",map_animation.level);
						PlayerPrefs.Save ();
						int saved = PlayerPrefs.GetInt ("lock");
						Debug.Log ("asdsdadasdasdasdasdasdasdasdasdasd" +saved);
					}

					if (map_animation.level == 5) {
						PlayerPrefs.SetInt ("lock",map_animation.level);
						PlayerPrefs.Save ();
						int saved = PlayerPrefs.GetInt ("lock");
						Debug.Log ("asdsdadasdasdasdasdasdasdasdasdasd" +saved);
					}

					if (map_animation.level == 6) {
						PlayerPrefs.SetInt ("lock",map_animation.level);
						PlayerPrefs.Save ();
						int saved = PlayerPrefs.GetInt ("lock");
						Debug.Log ("asdsdadasdasdasdasdasdasdasdasdasd" +saved);
					}
					if (map_animation.level == 7) {
						PlayerPrefs.SetInt ("lock",map_animation.level);
						PlayerPrefs.Save ();
						int saved = PlayerPrefs.GetInt ("lock");
						Debug.Log ("asdsdadasdasdasdasdasdasdasdasdasd" +saved);
					}

					if (map_animation.level == 8) {
						PlayerPrefs.SetInt ("lock",map_animation.level);
						PlayerPrefs.Save ();
						int saved = PlayerPrefs.GetInt ("lock");
						Debug.Log ("asdsdadasdasdasdasdasdasdasdasdasd" +saved);
					}
					if (map_animation.level == 9) {
						PlayerPrefs.SetInt ("lock",map_animation.level);
						PlayerPrefs.Save ();
						int saved = PlayerPrefs.GetInt ("lock");
						Debug.Log ("asdsdadasdasdasdasdasdasdasdasdasd" +saved);
					}



					Invoke ("busteds", 1f);

				}
			}
		}
	}
}
