/*
 * When a train enters the trigger, this halts it and makes its Rigidbody kinematic. It moves
 * origSeri to trainSeri's position, shows the climb collider, arrow and trainEnd1, and then
 * switches itself off.
 */
using UnityEngine;

public class stopTrain : MonoBehaviour {

	public GameObject climbCol;
	public GameObject trainSeri;
	public GameObject origSeri;
	public GameObject arrow;
	public GameObject trainEnd1;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider col) {

		if (col.transform.tag == "train") {

			climbCol.SetActive(true);

			col.gameObject.GetComponent<trainEngine> ().stop = true;
			col.gameObject.GetComponent<Rigidbody>().isKinematic = true;

			origSeri.transform.position = trainSeri.transform.position;
			arrow.SetActive(true);
			trainEnd1.SetActive(true);

			// Switching this object off stops any further trigger calls, so the whole sequence
			// runs only once.
			gameObject.SetActive(false);
		}

	}
}
