using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

// Each test runs the example's own commands on the example's scenes and reads what they print.
public abstract class Scene
{
	// Loads a level and skips its intro with Escape.
	protected const string Skip = "frames 1\nkey escape\nframes 1";
	readonly StringWriter output = new StringWriter();

	protected Scene()
	{
		System.Console.SetOut( output );
		Time.timeScale = 1;
		Application.isPlaying = true;
		Screen.width = 1280;
		Screen.height = 720;
	}

	protected string Run( params string[] lines )
	{
		output.GetStringBuilder().Clear();
		foreach( string line in string.Join( "\n", lines ).Split( '\n' ) )
			Program.Do( line );
		return output.ToString();
	}

	protected static T Get<T>( string name ) { return Program.Find( name ).GetComponent<T>(); }
	protected static bool Shown( string name ) { return Program.Find( name ).activeInHierarchy; }
	protected static Vector3 At( string name ) { return Program.Find( name ).transform.position; }
}
