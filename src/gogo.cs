/*
 * Gives a character health that drops by healthDamage on each die call and plays a random death
 * clip at zero, counting deaths in the static CNums. Start resets that count and records clip
 * names in enumeration order for die to index. Update clears the shared GameManager.Gogo flag when
 * it is set and makes every Civilian that still has its collider enabled stop and crouch.
 */
using UnityEngine;
using System.Collections;
using System;

public class gogo : MonoBehaviour {

	private Animation anim;
	
	private ArrayList states = new ArrayList();
	public int health = 100;
	public int healthDamage = 50;

	public static int CNums = 0;

	// Use this for initialization
	void Start () {

		CNums = 0;

		anim = GetComponent<Animation>();
		foreach (AnimationState state in anim)
		{
			states.Add (state.name);
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (GameManager.Gogo == true) {

			GameManager.Gogo = false;
			
			GameObject[] civilians = GameObject.FindGameObjectsWithTag ("Civilian");

			foreach (GameObject civilian in civilians) {
				if(civilian.GetComponent<CapsuleCollider>().enabled == true)
				{
					civilian.GetComponent<iMove>().Stop();
					civilian.GetComponent<Animation>().Play("crouch");
				}
				
			}
		
		}
	
	}

	public void die()
	{
		health -= healthDamage;
		// With the defaults of 100 and 50, the second call brings health to 0 and triggers the
		// death branch.
		if (health <= 0) {
			CNums ++;
			// The integer Range leaves out its upper bound, so rnd is 2, 3 or 4, which picks the
			// third, fourth or fifth recorded clip.
			int rnd = UnityEngine.Random.Range(2, 5);
			GetComponent<iMove>().Stop();
			GetComponent<CapsuleCollider>().enabled = false; 
			
			if (rnd == 2) {
				anim.Play ((string) states [2]);
			} else if (rnd == 3) {
				anim.Play ((string) states [3]);
			} else {
				anim.Play ((string) states [4]);
			}
		}
		
	}
}
