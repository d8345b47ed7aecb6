/*
 * Two seconds after Start, a single call hides im and c and shows c1 and s.
 */
using UnityEngine;

public class animat : MonoBehaviour
{
		public GameObject c;
		public GameObject c1;
		public GameObject im;
		public GameObject s;



		void c3 ()
		{

				im.SetActive (false);

				c1.SetActive (true);
				s.SetActive (true);
				c.SetActive (false);
				

		}

		void Start ()
		{
				// Invoke finds c3 by its name string, so renaming c3 stops the swap.
				Invoke ("c3", 2);
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
}
