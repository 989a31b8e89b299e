// Stand-in for the store's waypoint-mover asset: moves its object along its waypoints at its speed,
// sends "path" + N on reaching waypoint N (no receiver required), and plays idleAnim by name once
// stopped or at the path's end.
using UnityEngine;

public class iMove : MonoBehaviour
{
	public Vector3[] waypoints;
	public float speed;
	public AnimationClip idleAnim;
	int next;
	bool stopped;

	void Update()
	{
		if( stopped || next == waypoints.Length )
			return;
		transform.position = Vector3.MoveTowards( transform.position, waypoints[next], speed * Time.deltaTime );
		if( transform.position != waypoints[next] )
			return;
		SendMessage( "path" + next++ );
		if( next == waypoints.Length )
			PlayIdle();
	}

	public void Stop()
	{
		stopped = true;
		PlayIdle();
	}

	void PlayIdle() { GetComponent<Animation>().Play( idleAnim.name ); }
}
