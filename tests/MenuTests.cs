using System;
using System.Diagnostics;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

public class MenuTests : Scene
{
	// Runs the example as a new start, in the tests' folder where PlayerPrefs.txt is kept.
	static string Start( string input )
	{
		Process p = Process.Start( new ProcessStartInfo( "dotnet", "Example.dll" ) { RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory } );
		p.StandardInput.Write( input );
		p.StandardInput.Close();
		string output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return output;
	}

	[Fact]
	public void SoundIsMutedSavedAndReadBackOnTheNextStart()
	{
		Assert.Contains( "menu: clip click played", Start( "send menu soundOn\n" ) );
		Assert.Contains( "volume 0,", Start( "frames 1\nshow\n" ) );
		string output = Start( "frames 1\nshow sndOff\nshow sndOn\nsend menu soundOff\n" );
		Assert.Contains( "sndOff active", output );
		Assert.Contains( "sndOn hidden", output );
		Assert.Contains( "volume 1,", Start( "frames 1\nshow\n" ) );
	}
}
