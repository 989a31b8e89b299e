/*
 * In the editor, watches this object's sprite bounds and tells the sprite touch manager to
 * recalculate whenever the center or size changes.
 */
using System;
using UnityEngine;


namespace TouchControlsKit.SpriteRender
{
	[ExecuteInEditMode]
	[RequireComponent(typeof(SpriteRenderer))]
	public class TouchzoneResizeEvents : MonoBehaviour
	{
		SpriteRenderer	mySprite;
		Vector3			center	= Vector3.zero;
		Vector3			size	= Vector3.one;


		void Awake()
		{
			// In play mode the component removes itself, so it only works in edit mode through
			// ExecuteInEditMode.
			if( Application.isPlaying )
				Destroy( this );

			mySprite = GetComponent<SpriteRenderer>();
		}


		void Update()
		{
			if( mySprite.bounds.center != center )
			{
				center = mySprite.bounds.center;
				TouchManagerSpriteRenderer.Obsolete();
			}

			if( mySprite.bounds.size != size )
			{
				size = mySprite.bounds.size;
				TouchManagerSpriteRenderer.Obsolete();
			}
		}
	}
}
