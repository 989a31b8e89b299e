using UnityEngine;

public class trainRay : MonoBehaviour {

	RaycastHit rayT;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The very long cast distance makes the ray effectively unlimited; the drawn ray is only
		// one unit long.
		if (Physics.Raycast (transform.position, transform.forward, out rayT, 10000000000)) {
			Debug.DrawRay(transform.position, transform.forward, Color.yellow, 10000);
				}
	
	}
}
