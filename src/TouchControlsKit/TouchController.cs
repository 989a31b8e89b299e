using UnityEngine;


namespace TouchControlsKit
{
	/// <summary>
	/// A touch zone: a touch that begins in it sends "press", one that stays "hold", one that ends
	/// in it "click", by the sending mode. The zone is the sprite's bounds where there is a
	/// SpriteRenderer, else the size placed on the screen by the anchor.
	/// </summary>
	public class TouchController : MonoBehaviour
	{
		public ControllerAnchor anchor;
		public Vector2 size = new Vector2( 100, 100 );
		public SendingModes sendingMode;
		public Rect touchZone;


		// The Ugui manager never lays out, so each controller takes its zone when it starts.
		void Start()
		{
			CalculationSizeAndPosition();
		}


		public void CalculationSizeAndPosition()
		{
			SpriteRenderer sprite = GetComponent<SpriteRenderer>();

			if( sprite )
			{
				Bounds bounds = sprite.bounds;
				touchZone = new Rect( bounds.min.x, bounds.min.y, bounds.size.x, bounds.size.y );
			}
			else
			{
				int row = (int)anchor / 3;
				int column = (int)anchor % 3;
				touchZone = new Rect( column * ( Screen.width - size.x ) / 2, ( 2 - row ) * ( Screen.height - size.y ) / 2, size.x, size.y );
			}
		}


		internal void TouchUpdate( Touch touch )
		{
			if( touch.phase == TouchPhase.Canceled || !touchZone.Contains( touch.position ) )
				return;

			string message = touch.phase == TouchPhase.Began ? "press" : touch.phase == TouchPhase.Ended ? "click" : "hold";

			if( sendingMode == SendingModes.SendMessage )
				SendMessage( message );
			else if( sendingMode == SendingModes.SendMessageUpwards )
				SendMessageUpwards( message );
			else
				BroadcastMessage( message );
		}
	}
}
