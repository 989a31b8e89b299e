// The start: plays the engine's part. It builds the scenes from the game's scripts, runs the frames
// and takes the player's actions as commands on standard input (see README.md).
using System;
using System.Linq;
using TouchControlsKit;
using TouchControlsKit.SpriteRender;
using TouchControlsKit.Ugui;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Runs before Program's first use, by Main or by a test calling Find or Do, so every
	/// Engine.Load has this builder. With levelCount 4, levels 0 to 3 are built, and any higher
	/// number only prints that it is not in the build.
	/// </summary>
	static Program()
	{
		Engine.sceneBuilder = Build;
		Application.levelCount = 4;
	}

	public static void Main()
	{
		// Level 0 is the menu. Each input line then runs as one command until the input ends; an
		// exception from a command prints its message and the loop moves on to the next line.
		Engine.Load( 0 );
		for( string line; ( line = Console.ReadLine() ) != null; )
			try
			{
				Do( line );
			}
			catch( Exception e )
			{
				Console.WriteLine( "error: " + e.Message );
			}
	}

	/// <summary>
	/// Returns the first object of that name in creation order, and throws rather than return null,
	/// so a mistyped name fails only that command.
	/// </summary>
	public static GameObject Find( string name ) { return Engine.objects.FirstOrDefault( o => o.name == name ) ?? throw new ArgumentException( "no object " + name ); }

	public static void Do( string line )
	{
		// Anything after # is dropped and runs of spaces count as one, so "send crash
		// OnCollisionEnter jeepIntro  # hit" gives four words.
		string[] w = line.Split( '#' )[0].Split( ' ', StringSplitOptions.RemoveEmptyEntries );
		if( w.Length == 0 )
			return;
		switch( w[0] )
		{
			case "load": Engine.Load( int.Parse( w[1] ) ); break;
			case "frames": for( int i = int.Parse( w[1] ); i > 0; i-- ) Engine.Frame(); break;
			case "key": Input.keys.Add( w[1] ); break;
			// The phase must be spelled as the enum member, such as Began or Stationary, because
			// Enum.Parse is case-sensitive here.
			case "touch": Input.touches.Add( new Touch { position = new Vector2( float.Parse( w[1] ), float.Parse( w[2] ) ), phase = Enum.Parse<TouchPhase>( w[3] ) } ); break;
			// TouchController reads Screen only when CalculationSizeAndPosition runs, so an
			// anchored zone already computed keeps the old size until that runs again.
			case "screen": Screen.width = int.Parse( w[1] ); Screen.height = int.Parse( w[2] ); break;
			case "gogo": GameManager.Gogo = true; break;
			case "send":
				GameObject other = w.Length > 3 ? Find( w[3] ) : null;
				// With a fourth word, a method whose name starts with OnCollision gets a Collision
				// wrapping that object, and any other method gets the object's Collider, which is
				// null if it has none; with three words the method gets null.
				Find( w[1] ).SendMessage( w[2], other == null ? null : w[2].StartsWith( "OnCollision" ) ? new Collision { gameObject = other } : other.GetComponent<Collider>() );
				break;
			case "show" when w.Length == 1:
				Console.WriteLine( "level " + Application.loadedLevel + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume + ", PauseTrain " + trainEngine.PauseTrain
					+ ", gamOverTrain " + gamover.gamOverTrain + ", CNums " + gogo.CNums + ", clearDone " + FPSPlayer.clearDone );
				break;
			case "show":
				GameObject o = Find( w[1] );
				Console.WriteLine( o.name + ( o.activeInHierarchy ? " active" : " hidden" ) + " at " + o.transform.position + ( o.transform.parent ? " in " + o.transform.parent.name : "" ) );
				// Skip(1) drops the Transform, which the GameObject constructor always adds first.
				foreach( Component c in o.GetComponents<Component>().Skip( 1 ) )
					Console.WriteLine( "  " + c.GetType().Name + ( c is Behaviour b ? b.enabled ? " enabled" : " disabled" : "" ) + ( c is Text t ? " \"" + t.text + "\"" : "" )
						+ ( c is Rigidbody r && r.isKinematic ? " kinematic" : "" ) );
				break;
			default: Console.WriteLine( "unknown command: " + w[0] ); break;
		}
	}

	static GameObject Make( string name, GameObject parent = null, bool active = true, string tag = "Untagged" )
	{
		GameObject o = new GameObject( name ) { tag = tag };
		// The parent is set while the new object is still at the origin, and reparenting keeps
		// world position, so every object made here starts at world position zero whatever its
		// parent's position.
		o.transform.parent = parent?.transform;
		o.SetActive( active );
		return o;
	}

	static AudioClip Clip( string name, float length = 1 ) { return new AudioClip { name = name, length = length }; }

	static T Add<T>( GameObject o, Action<T> set = null ) where T : Component, new()
	{
		T c = o.AddComponent<T>();
		// set runs as soon as the component exists, before any frame, so the fields it fills are
		// in place when Awake and Start first run.
		set?.Invoke( c );
		return c;
	}

	static void Anim( GameObject o, params string[] states )
	{
		// The default clip is named after the first state, so a bare Play() plays the first name
		// given, such as walk for a civilian.
		Animation a = Add<Animation>( o, a => a.clip = new AnimationClip { name = states[0] } );
		foreach( string s in states )
			a.AddClip( a.clip, s );
	}

	static void Build( int level )
	{
		// Level 0 is the menu; every other level gets the same scene, differing only in the
		// title's text.
		if( level == 0 )
		{
			GameObject menu = Make( "menu" );
			Add<AudioSource>( menu );
			Add<EVENTS>( menu, e =>
			{
				e.aud = Clip( "click" );
				e.sndOn = Make( "sndOn", menu );
				e.sndOff = Make( "sndOff", menu );
				e.MscOn = Make( "MscOn", menu );
				e.MscOff = Make( "MscOff", menu );
				e.QuitDialog = Make( "QuitDialog", menu, false );
				e.helpdialog = Make( "helpdialog", menu, false );
				e.buttons = Make( "buttons", menu );
			} );
			// The Ugui manager sits on the button's parent so that it finds the button's
			// controller among its children.
			GameObject button = Make( "button", Make( "touchUi" ) );
			Add<TouchManagerUgui>( button.transform.parent.gameObject );
			Add<TouchController>( button, c => c.anchor = ControllerAnchor.LowerRight );
			Add<testingbuttons>( button );
			Add<TakeScreenshot>( Make( "cam" ) );
			return;
		}
		// Escape is read before the intro camera, so the key that skips the intro does not also pause.
		Add<escape>( Make( "escape" ) );
		GameObject train = Make( "train", tag: "train" );
		Train( train, 2, false );
		Add<trainRay>( train );
		Add<Rigidbody>( train );
		Add<Collider>( train );
		GameObject wagon = Make( "wagon", train );
		Add<Renderer>( wagon );
		Add<fpsParented>( wagon );
		GameObject seat = Make( "seat", wagon );
		GameObject jeepIntro = Make( "jeepIntro", tag: "jeep" );
		// stop is set after Add returns but before the first frame, so the intro jeep starts held.
		Train( jeepIntro, 0.05f, true ).stop = true;
		GameObject player = Make( "player", tag: "Player" );
		Add<Collider>( player );
		Add<FPSPlayer>( player );
		GameObject soldier = Make( "soldier", Make( "soldiers" ) );
		Add<AI>( soldier );
		GameObject camIntro = Make( "camIntro" );
		Add<gameCam2>( camIntro, g =>
		{
			g.CamIntro = camIntro;
			g.anim2 = Add<Animator>( camIntro );
			g.Intro = Make( "intro" );
			g.Game = Make( "game", active: false );
			g.SkipIntro = Make( "skipIntro" );
			g.GameControls = Make( "gameControls", active: false );
			g.soldiers = soldier.transform.parent.gameObject;
			g.JeepIntro = jeepIntro;
			g.JeepGame = Make( "jeepGame", active: false );
			g.train = train;
			g.player = player;
		} );
		GameObject tps = Make( "tps" ), finalPosition = Make( "finalPosition" );
		finalPosition.transform.position = new Vector3( 0, 5, 60 );
		Add<soldierTrig>( Make( "soldierTrigger" ), s => s.soldTrig = soldier );
		for( int i = 1; i <= 2; i++ )
		{
			GameObject civilian = Make( "civilian" + i, tag: "Civilian" );
			// civilian1 walks across the track ahead of the train.
			civilian.transform.position = new Vector3( -3 * i, 0, 8 * i );
			Add<gogo>( civilian );
			Add<iMove>( civilian, m =>
			{
				// civilian1 walks from (-3, 0, 8) to (3, 0, 8) and civilian2 from (-6, 0, 16) to
				// (6, 0, 16), both at one unit a second, so civilian1 reaches x 0 after 180
				// frames.
				m.waypoints = new[] { civilian.transform.position, new Vector3( 3 * i, 0, 8 * i ) };
				m.speed = 1;
				m.idleAnim = new AnimationClip { name = "idle" };
			} );
			Anim( civilian, "walk", "idle", "fall", "kneel", "collapse", "crouch" );
			Add<CapsuleCollider>( civilian );
		}
		Add<stopTrain>( Make( "station" ), s =>
		{
			s.climbCol = Make( "climbCol", active: false );
			s.arrow = Make( "arrow", active: false );
			s.trainEnd1 = Make( "trainEnd1", active: false );
			s.trainSeri = Make( "trainSeri" );
			s.trainSeri.transform.position = new Vector3( 0, 1, 30 );
			s.origSeri = Make( "origSeri" );
		} );
		GameObject dialog = Make( "levelClearDialog", active: false );
		Add<testingbuttons>( dialog );
		Add<levelClear>( Make( "levelEnd" ), l =>
		{
			l.LevelClearDialg = dialog;
			// The seat inside the wagon, not the train object, is handed over as train.
			l.train = seat;
			l.tps = tps;
			l.finalPosition = finalPosition;
		} );
		Add<gamover>( Make( "crash" ) );
		GameObject gateTrigger = Make( "gateTrigger" );
		Add<AudioSource>( gateTrigger );
		Add<gateOperner>( gateTrigger, g =>
		{
			g.gate = Make( "gate" );
			Anim( g.gate, "open" );
			g.doorOpenClose = Clip( "door" );
		} );
		GameObject camera = Make( "camera" );
		Add<msgs>( camera );
		Add<iMove>( camera, m =>
		{
			// Starting at the origin, the camera is 10 units from its first waypoint, which it
			// reaches after 120 frames at 5/60 a frame. Each later waypoint is 1 unit on, or 12
			// frames, so the last of the 15 is reached near frame 288.
			m.waypoints = Enumerable.Range( 0, 15 ).Select( i => new Vector3( i, 10, 0 ) ).ToArray();
			m.speed = 5;
			m.idleAnim = new AnimationClip { name = "idle" };
		} );
		Anim( camera, "fly", "pan", "look", "rest" );
		Add<AudioSource>( camera ).enabled = false;
		GameObject title = Make( "title" );
		Add<Text>( title ).text = "Level " + level;
		Add<typingtext>( title );
		GameObject fire = Make( "fire", Make( "touch" ) );
		Add<TouchManagerSpriteRenderer>( fire.transform.parent.gameObject );
		fire.transform.position = new Vector3( 100, 100, 0 );
		fire.transform.localScale = new Vector3( 120, 120, 1 );
		Add<TouchController>( fire );
		Add<testingbuttons>( fire );
		Add<SpriteRenderer>( fire );
		Add<TouchzoneResizeEvents>( fire );
		Add<TakeScreenshot>( Make( "cam" ) );
		Add<Collider>( Make( "npc", tag: "NPCs" ) );
	}

	/// <summary>
	/// The AudioSource is added before the engine, and the engine is returned so that a caller can
	/// set more fields, as jeepIntro's stop.
	/// </summary>
	static trainEngine Train( GameObject o, float speed, bool xAxis )
	{
		Add<AudioSource>( o );
		return Add<trainEngine>( o, t =>
		{
			t.speed = speed;
			t.Xaxis = xAxis;
			t.aud = Clip( "trainStart", 3 );
			t.stopS = Clip( "trainStop" );
		} );
	}
}
