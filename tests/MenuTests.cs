/*
 * Drives the example's menu scene through its text commands and checks what it prints and which
 * objects are active. Start launches a separate process for each call, so a later call sees only
 * what an earlier one saved. Run, from the base class, executes commands in this process and keeps
 * scene state across calls, so each test's calls depend on their order.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class MenuTests : Scene
{
	// Runs the example as a new start, in the tests' folder where PlayerPrefs.txt is kept.
	static string Start( string input )
	{
		Process p = Process.Start( new ProcessStartInfo( "dotnet", "Example.dll" ) { RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory } );
		p.StandardInput.Write( input );
		p.StandardInput.Close();
		// Reading all output before waiting for exit keeps a full output pipe from blocking the
		// child while the test waits.
		string output = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		return output;
	}

	[Fact]
	public void SoundIsMutedSavedAndReadBackOnTheNextStart()
	{
		Assert.Contains( "menu: clip click played\nlevel 0, timeScale 1, volume 0,", Start( "frames 1\nsend menu soundOn\nshow" ) );
		// These starts must run in order: this one reads what the first one saved, and the next
		// reads what this one's soundOff saves.
		string output = Start( "frames 1\nshow\nshow sndOff\nshow sndOn\nsend menu soundOff" );
		Assert.Contains( "volume 0,", output );
		Assert.Contains( "sndOff active", output );
		Assert.Contains( "sndOn hidden", output );
		Assert.Contains( "volume 1,", Start( "frames 1\nshow" ) );
	}

	[Fact]
	public void MusicChoiceIsShownAsSaved()
	{
		Run( "load 0\nframes 1\nsend menu MusicOn\nload 0\nframes 1" );
		Assert.True( Shown( "MscOff" ) && !Shown( "MscOn" ) );
		Run( "send menu MusicOff\nload 0\nframes 1" );
		Assert.True( Shown( "MscOn" ) && !Shown( "MscOff" ) );
	}

	[Fact]
	public void HelpOpensAndClosesAndEscapeClosesItBeforeTheQuitDialog()
	{
		Run( "load 0\nframes 1\nsend menu Helpp" );
		Assert.True( Shown( "helpdialog" ) );
		Run( "send menu helpBack" );
		Assert.False( Shown( "helpdialog" ) );
		// With help open, one Escape closes only help, and the quit dialog needs a second Escape.
		Run( "send menu Helpp\nkey escape\nframes 1" );
		Assert.False( Shown( "helpdialog" ) || Shown( "QuitDialog" ) );
		Run( "key escape\nframes 1" );
		Assert.True( Shown( "QuitDialog" ) );
	}

	[Fact]
	public void EscapeTogglesTheQuitDialogAndYesQuits()
	{
		Run( "load 0\nframes 1\nkey escape\nframes 1" );
		Assert.True( Shown( "QuitDialog" ) && !Shown( "buttons" ) );
		Run( "key escape\nframes 1" );
		Assert.True( !Shown( "QuitDialog" ) && Shown( "buttons" ) );
		Run( "key escape\nframes 1\nsend menu No" );
		Assert.True( !Shown( "QuitDialog" ) && Shown( "buttons" ) );
		Assert.Contains( "quit", Run( "send menu Yes" ) );
	}

	[Fact]
	public void MoreGamesOpensTheStoreAndStartLoadsLevelOne()
	{
		Assert.Contains( "URL opened: https://", Run( "load 0\nsend menu MoreGames" ) );
		Assert.Contains( "level 1 loaded", Run( "send menu GO\nframes 1" ) );
		Assert.Contains( "level 0 loaded", Run( "load 0\nsend menu OnPress\nframes 1" ) );
		Assert.Contains( "level 0 loaded", Run( "send menu OnTriggerEnter\nframes 1" ) );
	}

	[Fact]
	public void F9SavesScreenshotsSkippingNamesThatExist()
	{
		foreach( string f in Directory.GetFiles( ".", "screenshot*.png" ) )
			File.Delete( f );
		// With old screenshots deleted, an empty screenshot2.png makes the second F9 skip to
		// screenshot3.
		File.WriteAllText( "screenshot2.png", "" );
		string output = Run( "load 0\nkey f9\nframes 1\nkey f9\nframes 1" );
		Assert.Contains( "saved: screenshot1.png", output );
		Assert.Contains( "saved: screenshot3.png", output );
	}

	[Fact]
	public void MenuButtonTouchesByItsAnchorAndKeepsItsZoneOnANewScreenSize()
	{
		// The touch at 1200, 50 lands in the button's zone on a 1280 by 720 screen. After resizing
		// to 640 by 360 the same point still hits it, while 600, 50 does not.
		Assert.Contains( "pressssss", Run( "load 0\nframes 1\ntouch 1200 50 Began\nframes 1" ) );
		Assert.Contains( "clickkkkk", Run( "screen 640 360\nframes 1\ntouch 1200 50 Ended\nframes 1" ) );
		Assert.DoesNotContain( "ssss", Run( "touch 600 50 Began\nframes 1" ) );
	}
}
