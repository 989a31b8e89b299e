using UnityEngine;

public class gateOperner : MonoBehaviour {

	public GameObject gate;
	public Animation an;
	public AnimationClip anclp;
	public AudioClip doorOpenClose;

	/// <summary>
	/// Counts Player and NPC entries so the gate opens only on the first one.
	/// </summary>
	int entries = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider col)
	{
		// Works only in scene index 3.
		if (Application.loadedLevel == 3) {

			if (col.gameObject.tag == "Player" || col.gameObject.tag == "NPCs") {

				entries++;

				if (entries == 1) {
					gate.GetComponent<Animation> ().Play ();
					GetComponent<AudioSource> ().PlayOneShot (doorOpenClose, 0.4f);
					print ("door Opened");
				}

			}
		}
	}
}
