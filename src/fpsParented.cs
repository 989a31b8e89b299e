using UnityEngine;

public class fpsParented : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Runs every physics step while the player stays in the trigger, so the player keeps being
	/// re-parented and moves with the train.
	/// </summary>
	void OnTriggerStay (Collider col)
	{ print("PLAYER ON TRAIN");
		if (col.gameObject.tag == "Player") {
			
			col.gameObject.transform.parent = gameObject.transform;
		
		}
	}
}
