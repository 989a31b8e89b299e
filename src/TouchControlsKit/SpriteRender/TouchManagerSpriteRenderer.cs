/*
 * Keeps sprite-based touch controls in step with the screen. A screen size change or a call to
 * Obsolete makes the next Update rerun the base setup and recalculate every controller's size and
 * position. In play mode, Update then passes the touch count to FinalUpdate.
 */
using System;
using UnityEngine;


namespace TouchControlsKit.SpriteRender
{
	[ExecuteInEditMode]
	public class TouchManagerSpriteRenderer : TouchManagerBase
	{
		private static int screenWidth;
		private static int screenHeight;

		/// <summary>
		/// Static so TouchzoneResizeEvents can mark the layout stale without a reference; it is
		/// cleared only after the recalculation.
		/// </summary>
		private static bool outdated = false;
		public static void Obsolete()
		{
			outdated = true;
		}


		void Awake()
		{
			TouchManagerSetup();
		}


		void Update()
		{
			if( screenWidth  != Screen.width ||
				screenHeight != Screen.height )
			{
				screenWidth  = Screen.width;
				screenHeight = Screen.height;
				outdated     = true;
			}

			if( outdated )
			{
				TouchManagerSetup();

				for( int i = 0; i < controllersCount; i++ )
					controllers[i].CalculationSizeAndPosition();

				outdated = false;
			}

			if( Application.isPlaying )
				FinalUpdate( Input.touchCount );
		}
	}
}
