using UnityEngine;

public class soldierTrig : MonoBehaviour {

	public GameObject soldTrig;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player") {

				print (col.gameObject.tag + "Entered");

			// The Unity null check skips this when the soldier is unassigned or destroyed.
			if (soldTrig){

				// Widens all three AI ranges to 55 once the player is close.
				soldTrig.GetComponent<AI>().attackRange = 55;
				soldTrig.GetComponent<AI>().listenRange = 55;
				soldTrig.GetComponent<AI>().shootRange = 55;

			}
		
		}
	}
}
