using UnityEngine;

public class map_animation : MonoBehaviour {
	public static int level;

	// Called by the map's level buttons with their number.
	public void levels (int n) {
		level = n;
		Application.LoadLevel (n);
	}
}
