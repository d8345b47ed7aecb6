/*
 * Each frame, steers and moves this object toward waypoint target[c] at Speed units per second. It
 * advances c on arrival and stops after the last waypoint. Reaching the first waypoint shows s.
 * Reaching the second hides c1 and p and shows c2.
 */
using UnityEngine;

public class enemy : MonoBehaviour {

	public Transform[] target = new Transform[3];
	public float Speed = 12f;
	public Transform Myself;
	public GameObject c1;
	public GameObject p;
	public GameObject c2;
	public GameObject s;
	public AudioClip[] footstepSound;
	public Vector3 targetPosition;
	public int c ;
	public GameObject cameras;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// Past the last waypoint the car stays where it stopped.
		if (c == target.Length) return;
		if(c==0){
			targetPosition = target[c].position;}

		else{
			targetPosition = target[c].position;
		}

		// Matching the height keeps the rotation around the vertical axis and lets the arrival
		// check succeed.
		targetPosition.y = transform.position.y;
		Quaternion targetRotation = Quaternion.LookRotation((targetPosition-transform.position).normalized);
		transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 5);
		transform.position = Vector3.MoveTowards (transform.position, targetPosition, Time.deltaTime * Speed);
		// MoveTowards lands exactly on the target once the remaining gap is within one frame's
		// step.
		if(transform.position ==  targetPosition)
		{c++;
			if (c == 1) {

				s.SetActive (true);
			}
			if (c == 2) {
				c1.SetActive(false);
				p.SetActive(false);
				c2.SetActive(true);
			}
		}
	}

}
