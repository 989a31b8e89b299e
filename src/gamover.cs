using UnityEngine;

public class gamover : MonoBehaviour {

	/// <summary>
	/// Reset on Start and set when a train or jeep hits this object.
	/// </summary>
	public static bool gamOverTrain;
	// Use this for initialization
	void Start () {

		gamOverTrain = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter (Collision col)
	{
		if (col.transform.tag == "train") {

			gamOverTrain = true;
		
		}
		if (col.transform.tag == "jeep") {

			gamOverTrain = true;

		}
	}
}
