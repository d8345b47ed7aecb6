using UnityEngine;

public class restars : MonoBehaviour {
	public GameObject mains;
	public GameObject c1;
	public GameObject c2;
	public GameObject pass;
	public GameObject fail;
	public GameObject cmdss1;

	public void rest(){
		// Time scale, volume and the statics persist across scene loads, so a paused, passed or failed round
		// would restart frozen, silent and past its hit and crash counts.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		colision_detect.Count = 0;
		crashed_detect.crashes = 0;
		ExampleClass.Speed = 12f;
		mains.SetActive (false);
		c1.SetActive (false);
		pass.SetActive (false);
		fail.SetActive (false);
		c2.SetActive (true);
		cmdss1.SetActive (true);
		Application.LoadLevel (0);
	}
}
