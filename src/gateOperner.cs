using UnityEngine;

public class gateOperner : MonoBehaviour {

	public GameObject gate;
	public Animation an;
	public AnimationClip anclp;
	public AudioClip doorOpenClose;

	/// <summary>
	/// Counts trigger entries so the gate opens only on the first one.
	/// </summary>
	int a = 0;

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

			a++;

			// a rises on every entry, even from untagged colliders, so a first entry by something
			// other than a Player or NPC uses up the only opening.
			if (a == 1) {

				if (col.gameObject.tag == "Player" || col.gameObject.tag == "NPCs") {
					gate.GetComponent<Animation> ().Play ();
					GetComponent<AudioSource> ().PlayOneShot (doorOpenClose, 0.4f);
					print ("door Opened");
				}

			}
		}
	}
}
