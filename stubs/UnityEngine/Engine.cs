// Stand-in for the Unity engine's player loop and its static services (Application, Time, Input,
// Screen, PlayerPrefs, Debug, Physics). Engine is the stand-in's own: the example hands it the
// scene builder and runs its frames. Nothing is rendered or simulated.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Action<int> sceneBuilder;
		internal static List<(MonoBehaviour script, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static double time;
		internal static int pendingLevel = -1;

		public static void Load( int level )
		{
			pendingLevel = -1;
			if( level >= Application.levelCount )
			{
				Console.WriteLine( "level " + level + " is not in the build" );
				return;
			}
			objects.ForEach( o => o.destroyed = true );
			objects.Clear();
			invokes.Clear();
			Application.loadedLevel = level;
			Console.WriteLine( "level " + level + " loaded" );
			sceneBuilder( level );
		}

		// Awake once, Start once before the first Update, Update, then the Invoke calls that are due.
		public static void Frame()
		{
			time += Time.deltaTime;
			List<MonoBehaviour> scripts = objects.Where( o => o.activeInHierarchy ).SelectMany( o => o.GetComponents<MonoBehaviour>() )
				.Where( b => Application.isPlaying || b.GetType().IsDefined( typeof( ExecuteInEditMode ), true ) ).ToList();
			foreach( MonoBehaviour b in scripts.Where( b => !b.awoken ) )
			{
				b.awoken = true;
				Call( b, "Awake", null );
			}
			foreach( MonoBehaviour b in scripts.Where( b => !b.started && b.isActiveAndEnabled ) )
			{
				b.started = true;
				Call( b, "Start", null );
			}
			foreach( MonoBehaviour b in scripts.Where( b => b.isActiveAndEnabled ) )
				Call( b, "Update", null );
			foreach( var i in invokes.Where( i => i.due <= time ).ToList() )
			{
				if( invokes.Remove( i ) && !i.script.destroyed )
					Call( i.script, i.method, null );
			}
			Input.keys.Clear();
			Input.touches.Clear();
			if( pendingLevel >= 0 )
				Load( pendingLevel );
		}

		internal static void Call( MonoBehaviour script, string methodName, object value )
		{
			MethodInfo m = script.GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
			if( m == null || m.GetParameters().Length > 1 )
				return;
			m.Invoke( script, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null );
		}
	}


	public static class Application
	{
		public static bool isPlaying = true;
		public static int loadedLevel { get; internal set; }
		public static int levelCount;

		public static void LoadLevel( int index ) { Engine.pendingLevel = index; }
		public static void Quit() { Console.WriteLine( "quit" ); }
		public static void OpenURL( string url ) { Console.WriteLine( "URL opened: " + url ); }

		public static void CaptureScreenshot( string filename )
		{
			// Writes the same fixed bytes whatever the scene, unlike Unity, which captures the
			// rendered screen.
			File.WriteAllBytes( filename, Convert.FromBase64String( "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGP4DwABAQEAsTj2FAAAAABJRU5ErkJggg==" ) );
			Console.WriteLine( "screenshot saved: " + filename );
		}
	}


	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// A fixed frame of one sixtieth of a second times timeScale, unlike Unity, which measures
		/// each frame. So 60 frames at timeScale 1 make one second, and timeScale 0 stops all
		/// time-based motion.
		/// </summary>
		public static float deltaTime => timeScale / 60;
	}


	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}


	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}


	// Keys and touches last one frame.
	public static class Input
	{
		public static HashSet<string> keys = new HashSet<string>();
		public static List<Touch> touches = new List<Touch>();
		public static int touchCount => touches.Count;

		public static bool GetKeyDown( string name ) { return keys.Contains( name ); }
		public static bool GetKeyDown( KeyCode key ) { return keys.Contains( key.ToString().ToLower() ); }
		public static Touch GetTouch( int index ) { return touches[index]; }
	}


	// Kept in PlayerPrefs.txt in the working folder, read back on the next run.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> keys = File.Exists( file ) ? File.ReadAllLines( file ).Select( l => l.Split( '=', 2 ) ).ToDictionary( p => p[0], p => p[1] ) : new Dictionary<string, string>();

		public static string GetString( string key ) { return keys.TryGetValue( key, out string value ) ? value : ""; }
		public static void SetString( string key, string value ) { keys[key] = value; }
		public static void Save() { File.WriteAllLines( file, keys.Select( k => k.Key + "=" + k.Value ) ); }
	}


	public static class Debug
	{
		public static void Log( object message ) { Console.WriteLine( message ); }
		/// <summary>
		/// Prints the ray and ignores colour and duration; Unity draws it in the scene view.
		/// </summary>
		public static void DrawRay( Vector3 start, Vector3 dir, Color color, float duration ) { Console.WriteLine( "ray drawn from " + start + " along " + dir ); }
	}


	public static class Physics
	{
		// Tests the ray against a box around each active, enabled collider (its position and scale);
		// a box that holds the origin is not hit, as in Unity.
		public static bool Raycast( Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance )
		{
			hitInfo = default;
			// Returns the first collider in object order that the ray meets, not the nearest one
			// as Unity does.
			foreach( Collider c in Engine.objects.Where( o => o.activeInHierarchy ).SelectMany( o => o.GetComponents<Collider>() ).Where( c => c.enabled ) )
			{
				float near = float.NegativeInfinity, far = maxDistance;
				for( int i = 0; i < 3; i++ )
				{
					float a = ( c.transform.position[i] - c.transform.localScale[i] / 2 - origin[i] ) / direction[i];
					float b = ( c.transform.position[i] + c.transform.localScale[i] / 2 - origin[i] ) / direction[i];
					near = Math.Max( near, Math.Min( a, b ) );
					far = Math.Min( far, Math.Max( a, b ) );
				}
				if( near >= 0 && near <= far )
				{
					hitInfo = new RaycastHit { collider = c, distance = near };
					return true;
				}
			}
			return false;
		}
	}
}
