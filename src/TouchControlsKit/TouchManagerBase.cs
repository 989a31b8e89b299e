using UnityEngine;


namespace TouchControlsKit
{
	/// <summary>
	/// Holds the controllers under the manager and hands them each of the frame's touches.
	/// </summary>
	public abstract class TouchManagerBase : MonoBehaviour
	{
		protected TouchController[] controllers;
		protected int controllersCount;


		protected void TouchManagerSetup()
		{
			controllers = GetComponentsInChildren<TouchController>();
			controllersCount = controllers.Length;
		}


		protected void FinalUpdate( int touchCount )
		{
			for( int t = 0; t < touchCount; t++ )
				for( int i = 0; i < controllersCount; i++ )
					controllers[i].TouchUpdate( Input.GetTouch( t ) );
		}
	}
}
