using System.IO;
using TouchControlsKit;
using UnityEngine;

// Each test runs the example's own commands on the example's scenes and reads what they print.
public abstract class Scene
{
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
		foreach( string line in lines )
			Program.Do( line );
		return output.ToString();
	}

	protected static T Get<T>( string name ) { return Program.Find( name ).GetComponent<T>(); }
}
