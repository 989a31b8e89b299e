/*
 * Runs the base touch setup on Awake and forwards the touch count to FinalUpdate every frame.
 */
using UnityEngine;


namespace TouchControlsKit.Ugui
{
	public class TouchManagerUgui : TouchManagerBase
	{
		void Awake()
		{
			TouchManagerSetup();
		}


		void Update()
		{
			FinalUpdate( Input.touchCount );
		}
	}
}
