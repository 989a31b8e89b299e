/*
 * Moves a train every frame unless it is stopped: along world Z, or along its own X axis, with
 * seeda reversing the direction. Start clears the shared pause statics, and in scene 1 it plays
 * the start sound and then plays stopS once that clip's length has passed.
 */
using UnityEngine;

public class trainEngine : MonoBehaviour {

	public bool Xaxis;
	public float speed;
	public AudioClip aud;

	public bool seeda;
	public bool stop;
	public AudioClip stopS;

	bool playNow;
	public static bool PauseTrain;

	/// <summary>
	/// Shared by every train; once it is 1, PauseTrain halts every train, and a stopped one stays stopped.
	/// </summary>
	public static int pauseEnabled;

	public GameObject fpsWeapon;
	void Awake () {

	}

	void Start () {

		// Every train's Start resets these shared statics, so a train that starts later also
		// clears a pause state set earlier.
		pauseEnabled = 0;

		PauseTrain = false;

		if (Application.loadedLevel == 1) {

			gameObject.GetComponent<AudioSource> ().PlayOneShot (aud, 0.5f);
			Invoke ("StopSS", aud.length);
		}
	}

	void StopSS(){

		gameObject.GetComponent<AudioSource> ().PlayOneShot (stopS, 0.5f);
	
	}

	void Update () {

		if (stop == false && (pauseEnabled != 1 || PauseTrain == false)) {

			if (Xaxis == false) {

				if (seeda == true) {

					Vector3 newP = transform.position;
					newP.z -= speed * Time.deltaTime;

					transform.position = newP;

				}
			
				else {

					Vector3 newP = transform.position;
					newP.z += speed * Time.deltaTime;
					
					transform.position = newP;

				}

			} else {

				if (seeda == true) {

					// X movement is speed units per frame because it has no deltaTime, while Z
					// movement is speed units per second.
					transform.Translate (-speed, 0, 0);

				}
			
				else {

					transform.Translate (speed, 0, 0);

				}
			}
		}
	}
}
