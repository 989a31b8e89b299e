/*
 * Turns on the attached AudioSource four seconds after Start, and stores and prints the names of
 * its animation clips in enumeration order. Each path method then renames the iMove idle animation
 * to one of those names: path0 uses the third, and path13 and path14 use the fourth.
 */
using UnityEngine;
using System.Collections;

public class msgs : MonoBehaviour {

	Animation animCam;
	ArrayList Camstates = new ArrayList();


	// Use this for initialization
	void Start () {

		Invoke ("AudSource", 4);
		
		int i = 0;
		
		animCam = GetComponent<Animation>();
		foreach (AnimationState state in animCam)
		{
			Camstates.Add (state.name);
			// i is the index of the name that was just added, so each name is printed as soon as
			// it is stored.
			print (Camstates[i]);
			i++;
		}

		
	}
	
	void AudSource (){

		GetComponent<AudioSource> ().enabled = true;
		}

	// Update is called once per frame
	void Update () {
	
	}

	void path0 ()
	{
		print ("Path message sent!!!!!!!!!!!!!!");
		GetComponent<iMove> ().idleAnim.name = (string) Camstates [2];
	
	}

	void path14 ()
	{
		print ("Path message sent!!!!!!!!!!!!!!");
		GetComponent<iMove> ().idleAnim.name = (string) Camstates [3];
		
	}

	void path13 ()
	{
		print ("Path message sent!!!!!!!!!!!!!!");
		GetComponent<iMove> ().idleAnim.name = (string) Camstates [3];
		
	}

}
