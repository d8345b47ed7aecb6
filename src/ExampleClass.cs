using UnityEngine;

public class ExampleClass : MonoBehaviour {
	public static float Speed = 12f;
	public Transform target;

	// Update is called once per frame
	void Update () {
		transform.position = Vector3.MoveTowards (transform.position, target.position, Time.deltaTime * Speed);
	}
}
