using UnityEngine;

public class restars : MonoBehaviour {
	public GameObject mains;
	public GameObject c1;
	public GameObject c2;
	public GameObject pass;
	public GameObject fail;
	public GameObject cmdss1;

	public void rest(){
		// Time scale persists across scene loads, so a paused round would restart frozen.
		Time.timeScale = 1;
		mains.SetActive (false);
		c1.SetActive (false);
		pass.SetActive (false);
		fail.SetActive (false);
		c2.SetActive (true);
		cmdss1.SetActive (true);
		Application.LoadLevel (0);
	}
}
