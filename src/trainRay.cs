using UnityEngine;

public class trainRay : MonoBehaviour {

	RaycastHit hit;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The very long cast distance makes the ray effectively unlimited; the drawn ray is only
		// one unit long.
		if (Physics.Raycast (transform.position, transform.forward, out hit, 10000000000)) {
			Debug.DrawRay(transform.position, transform.forward, Color.yellow, 10000);
				}
	
	}
}
