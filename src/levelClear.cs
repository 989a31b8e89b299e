/*
 * When the player enters the trigger, restarts the train at a slow speed, carries the player along
 * with it and moves tps to finalPosition. After 1.3 seconds it shows the level-clear dialog and
 * stops scaled time.
 */
using UnityEngine;

public class levelClear : MonoBehaviour {

	bool levelCleared;
	bool ad;

	public GameObject LevelClearDialg;
	public GameObject train;
	public GameObject tps;
	public GameObject finalPosition;

	// Use this for initialization
	void Start () {

		ad = false;

		levelCleared = false;
	
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.transform.tag == "Player") {


			// The engine is looked up from the train's parent upward, and the player is parented
			// to that parent's parent, so it rides with the moving train.
			train.gameObject.transform.parent.GetComponentInParent<trainEngine>().stop = false;
			train.gameObject.transform.parent.GetComponentInParent<trainEngine>().speed = 0.25f;

			col.transform.parent = train.gameObject.transform.parent.transform.parent;

			levelCleared = true;

			Invoke("clear", 1.3f);

			tps.transform.position = finalPosition.transform.position;

			FPSPlayer.clearDone = true;
		
		}
	}

	void clear ()
	{

		LevelClearDialg.SetActive (true);

		if (ad == false) {

			ad = true;
			
		}

		// Freezes scaled time until a level button sets it going again.
		Time.timeScale = 0;
	
	}
}
