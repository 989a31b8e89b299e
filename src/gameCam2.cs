using UnityEngine;

public class gameCam2 : MonoBehaviour {
	public GameObject Intro;
	public GameObject Game;
	public GameObject CamIntro;
	public Animator anim2;

	public GameObject JeepIntro;
	public GameObject JeepGame;
	public GameObject train;
	public GameObject soldiers;
	public GameObject SkipIntro;
	public GameObject GameControls;

	public GameObject player;

	/// <summary>
	/// Shared intro flag: 0 while the intro can still be skipped, 1 once it has ended or been skipped.
	/// </summary>
	public static int introOver = 0;

	// Use this for initialization
	void Start () {

		introOver = 0;

		Debug.Log(Mathf.FloorToInt(10.70f));
		// The train is held and hidden until the intro ends; CamParented undoes both.
		train.GetComponent<trainEngine>().stop = true;
		Renderer[] renderers = train.GetComponentsInChildren<Renderer>();
		foreach (Renderer r in renderers)
			r.enabled = false;
		
		soldiers.SetActive (false);


	}
	
	// Update is called once per frame
	void Update () {
		// Escape skips the intro only once; CamParented sets introOver to 1, which blocks any further presses.
		if (Input.GetKeyDown ("escape") && introOver == 0) {
			
			CamParented ();

		}

	}

	/// <summary>
	/// The intro chain runs camera switch, then jeep shot after 2 s, then jeep moves after 1.5 s,
	/// then gameplay after 3.5 s more, for 7 s in total.
	/// </summary>
	void OnCollisionEnter (Collision col)
	{
		if (col.transform.tag == "train" && introOver == 0) {

			anim2.SetBool ("cam2", true);
			Invoke ("JeepCam", 2);

		}
	
	}

	void JeepCam ()
	{

		anim2.SetBool ("Jeep", true);
		Invoke ("JeepStart", 1.5f);

	}

	void JeepStart ()
	{

		JeepIntro.GetComponent<trainEngine> ().stop = false;

		Invoke ("CamParented", 3.5f);

	
	}

	public void CamParented ()
	{
		// The intro is over: Escape no longer skips it, and a pending intro step is dropped.
		introOver = 1;
		CancelInvoke ();

		GameControls.SetActive(true);

		SkipIntro.SetActive(false);

		// Hands train stopping over to trainEngine.PauseTrain from here on.
		trainEngine.pauseEnabled = 1;

		Intro.SetActive (false);
		Game.SetActive (true);

		JeepGame.SetActive (true);

		// Puts the player on a fixed z of -1.5 and leaves x and y as they were.
		Vector3 pos = player.transform.position;

		pos.z = -1.5f;

		player.transform.position = pos;

		soldiers.SetActive (true);
		Renderer[] renderers = train.GetComponentsInChildren<Renderer>();
		foreach (Renderer r in renderers)
			r.enabled = true;
		
		train.GetComponent<trainEngine>().stop = false;



	}
}
