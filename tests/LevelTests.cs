using TouchControlsKit;
using TouchControlsKit.SpriteRender;
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	/// <summary>
	/// The player entering levelEnd, then 80 frames: the clear dialog appears 60 + 20 frames after
	/// that send, as the level-clear test shows.
	/// </summary>
	const string Clear = "send levelEnd OnTriggerEnter player\nframes 80";

	[Fact]
	public void LevelButtonsLoadLevelsAtNormalSpeedAfterALevelClear()
	{
		Run( "load 1", Skip, Clear );
		Assert.Contains( "level 1 loaded", Run( "send levelClearDialog Restart\nframes 1" ) );
		// Clearing stops time with timeScale 0; leaving through the dialog must put it back to 1.
		Assert.Equal( 1, Time.timeScale );
		Assert.Contains( "level 2 loaded", Run( Skip, Clear, "send levelClearDialog Next\nframes 1" ) );
		Assert.Contains( "level 0 loaded", Run( Skip, Clear, "send levelClearDialog MainMenu\nframes 1" ) );
		Assert.Equal( 1, Time.timeScale );
	}

	[Fact]
	public void IntroHoldsTheTrainUntilTheCameraChainEnds()
	{
		Run( "load 2\nframes 1" );
		Assert.True( Get<trainEngine>( "train" ).stop && !Get<Renderer>( "wagon" ).enabled && !Shown( "soldiers" ) );
		Assert.Contains( "camIntro: Animator Jeep = True", Run( "send camIntro OnCollisionEnter train\nframes 121" ) );
		Run( "frames 90" );
		Assert.False( Get<trainEngine>( "jeepIntro" ).stop || Shown( "game" ) );
		Run( "frames 210" );
		Assert.True( Shown( "game" ) && Shown( "soldiers" ) && Get<Renderer>( "wagon" ).enabled && !Get<trainEngine>( "train" ).stop );
		// With the player moved to the origin, escape pressed after the intro must leave it there.
		Program.Find( "player" ).transform.position = Vector3.zero;
		Run( "key escape\nframes 1" );
		Assert.Equal( Vector3.zero, At( "player" ) );
	}

	[Fact]
	public void EscapeSkipsTheIntroOnce()
	{
		Run( "load 2\nframes 1\nsend camIntro OnCollisionEnter train", Skip );
		Assert.True( Shown( "game" ) && !Shown( "skipIntro" ) && !trainEngine.PauseTrain );
		Program.Find( "player" ).transform.position = Vector3.zero;
		Run( "send camIntro OnCollisionEnter train\nframes 480\nkey escape\nframes 1" );
		Assert.Equal( Vector3.zero, At( "player" ) );
	}

	[Fact]
	public void TrainMovesAlongZByTimeAndAlongXByFrame()
	{
		string output = Run( "load 1", Skip, "frames 60" );
		Assert.Equal( 2, At( "train" ).z, 2 );
		Assert.DoesNotContain( "trainStop", output );
		Assert.Contains( "train: clip trainStop played", Run( "frames 120" ) );
		Get<trainEngine>( "train" ).seeda = true;
		Run( "frames 60" );
		Assert.Equal( 4, At( "train" ).z, 2 );
		Get<trainEngine>( "train" ).Xaxis = true;
		// Along x the step is per frame and toward negative x: 3 frames at speed 2 give -6, while
		// along z 60 frames gave only 2.
		Run( "frames 3" );
		Assert.Equal( -6, At( "train" ).x, 2 );
	}

	[Fact]
	public void EscapePausesEveryTrainInLevelsTwoAndThreeAfterTheIntro()
	{
		// Escape does not pause in level 1 but does in level 3, and a second escape resumes the
		// train.
		Run( "load 1", Skip, "key escape\nframes 1" );
		Assert.False( trainEngine.PauseTrain );
		Run( "load 3", Skip, "key escape\nframes 1" );
		Vector3 at = At( "train" );
		Run( "frames 60" );
		Assert.True( trainEngine.PauseTrain );
		Assert.Equal( at, At( "train" ) );
		Run( "key escape\nframes 60" );
		Assert.NotEqual( at, At( "train" ) );
	}

	[Fact]
	public void PlayerInTheWagonRidesWithIt()
	{
		Run( "load 1", Skip, "send wagon OnTriggerStay player\nframes 60" );
		Assert.Equal( "wagon", Program.Find( "player" ).transform.parent.name );
		Assert.Equal( 0.5, At( "player" ).z, 2 );
	}

	[Fact]
	public void StationStopsTheTrainForGoodAndTurnsItselfOff()
	{
		Run( "load 2", Skip, "send station OnTriggerEnter train" );
		Vector3 at = At( "train" );
		// Pressing escape twice must not restart a train the station has stopped.
		Run( "frames 30\nkey escape\nframes 1\nkey escape\nframes 30" );
		Assert.Equal( at, At( "train" ) );
		Assert.True( Get<Rigidbody>( "train" ).isKinematic );
		Assert.Equal( At( "trainSeri" ), At( "origSeri" ) );
		Assert.True( Shown( "climbCol" ) && Shown( "arrow" ) && Shown( "trainEnd1" ) && !Shown( "station" ) );
	}

	[Fact]
	public void LevelClearRidesTheTrainOutThenShowsTheDialogAndStopsTime()
	{
		FPSPlayer.clearDone = false;
		// A civilian entering levelEnd does nothing; only the player starts the clear.
		Run( "load 1", Skip, "send station OnTriggerEnter train\nsend levelEnd OnTriggerEnter civilian1\nframes 60" );
		Assert.False( Shown( "levelClearDialog" ) || FPSPlayer.clearDone );
		Vector3 at = At( "train" );
		Run( "send levelEnd OnTriggerEnter player\nframes 60" );
		Assert.Equal( at.z + 0.25, At( "train" ).z, 3 );
		Assert.Equal( "train", Program.Find( "player" ).transform.parent.name );
		Assert.Equal( At( "finalPosition" ), At( "tps" ) );
		Assert.True( FPSPlayer.clearDone && !Shown( "levelClearDialog" ) );
		Run( "frames 20" );
		Assert.True( Shown( "levelClearDialog" ) && Time.timeScale == 0 );
	}

	[Fact]
	public void OnlyATrainOrJeepHittingTheCrashEndsTheGame()
	{
		// One frame runs first so the scripts get Awake and Start. A send reaches a script's
		// method even before that, since SendMessage does not wait for them.
		Run( "load 1\nframes 1\nsend crash OnCollisionEnter player" );
		Assert.False( gamover.gamOverTrain );
		Run( "send crash OnCollisionEnter jeepIntro" );
		Assert.True( gamover.gamOverTrain );
	}

	[Fact]
	public void GateOpensOnceForThePlayerOrAnNpcInLevelThree()
	{
		Assert.DoesNotContain( "door", Run( "load 2\nsend gateTrigger OnTriggerEnter player" ) );
		Assert.DoesNotContain( "door", Run( "load 3\nsend gateTrigger OnTriggerEnter train" ) );
		// The gate's animation line is printed before the door clip, and the output must keep that
		// order.
		Assert.Contains( "gate: animation open played\ngateTrigger: clip door played", Run( "send gateTrigger OnTriggerEnter player" ) );
		Assert.DoesNotContain( "door", Run( "send gateTrigger OnTriggerEnter npc" ) );
	}

	[Fact]
	public void TwoHitsKillACivilianAndGogoCrouchesTheLivingOnes()
	{
		Run( "load 1\nframes 1\nsend civilian1 die" );
		Assert.True( gogo.CNums == 0 && Get<CapsuleCollider>( "civilian1" ).enabled );
		Assert.Matches( "civilian1: animation (fall|kneel|collapse) played", Run( "send civilian1 die" ) );
		Assert.True( gogo.CNums == 1 && !Get<CapsuleCollider>( "civilian1" ).enabled );
		// civilian1 is already dead, so only civilian2 crouches, and the flag is cleared once it
		// has been seen.
		string output = Run( "frames 60\ngogo\nframes 1" );
		Assert.DoesNotContain( "civilian1: animation crouch", output );
		Assert.Contains( "civilian2: animation crouch played", output );
		Assert.False( GameManager.Gogo );
	}

	[Fact]
	public void PlayerNearSoldiersWidensTheirRanges()
	{
		Run( "load 1\nsend soldierTrigger OnTriggerEnter civilian1" );
		Assert.Equal( 0, Get<AI>( "soldier" ).attackRange );
		Run( "send soldierTrigger OnTriggerEnter player" );
		AI ai = Get<AI>( "soldier" );
		Assert.True( ai.attackRange == 55 && ai.listenRange == 55 && ai.shootRange == 55 );
		Get<soldierTrig>( "soldierTrigger" ).soldTrig = null;
		Run( "send soldierTrigger OnTriggerEnter player" );
	}

	[Fact]
	public void CameraPathTurnsTheAudioOnAndEndsOnTheIdleAnimation()
	{
		// The checks bracket the camera path's end near frame 288 (see Program.Build): the audio
		// is off after 239 frames and on after 299.
		string output = Run( "load 1\nframes 239" );
		Assert.False( Get<AudioSource>( "camera" ).enabled );
		output += Run( "frames 60" );
		Assert.True( Get<AudioSource>( "camera" ).enabled );
		Assert.Equal( 3, output.Split( "Path message sent" ).Length - 1 );
		Assert.Contains( "camera: animation rest played", output );
	}

	[Fact]
	public void TitleTypesItselfOut()
	{
		Run( "load 2\nframes 60" );
		// After 60 frames only part of the 7-character "Level 2" is shown; after 130 frames the
		// whole of it is.
		Assert.InRange( Get<UnityEngine.UI.Text>( "title" ).text.Length, 1, 6 );
		Run( "frames 70" );
		Assert.Equal( "Level 2", Get<UnityEngine.UI.Text>( "title" ).text );
	}

	[Fact]
	public void FireButtonSendsPressHoldAndClickInItsZoneOnly()
	{
		// The fire zone is Rect(40, 40, 120, 120): (500, 500) lies outside it, while (100, 100)
		// and (110, 90) lie inside.
		Assert.DoesNotContain( "ssss", Run( "load 1\nframes 1\ntouch 500 500 Began\nframes 1" ) );
		Assert.Contains( "pressssss", Run( "touch 100 100 Began\nframes 1" ) );
		Assert.Contains( "holddddd", Run( "touch 110 90 Stationary\nframes 1" ) );
		Assert.Contains( "clickkkkk", Run( "touch 110 90 Ended\nframes 1" ) );
		Assert.Null( Get<TouchzoneResizeEvents>( "fire" ) );
	}

	[Fact]
	public void InTheEditorTheFireZoneFollowsItsSpriteAndTheScreen()
	{
		// With isPlaying false the engine runs only scripts marked ExecuteInEditMode. Position 100
		// and scale 40 then give the zone Rect(80, 80, 40, 40).
		Application.isPlaying = false;
		Run( "load 1\nframes 2" );
		Program.Find( "fire" ).transform.localScale = new Vector3( 40, 40, 1 );
		Run( "frames 2" );
		Assert.Equal( new Rect( 80, 80, 40, 40 ), Get<TouchController>( "fire" ).touchZone );
		// The zone is cleared so that the screen change alone must bring it back.
		Get<TouchController>( "fire" ).touchZone = default;
		Run( "screen 800 600\nframes 1" );
		Assert.Equal( new Rect( 80, 80, 40, 40 ), Get<TouchController>( "fire" ).touchZone );
	}

	[Fact]
	public void TrainDrawsItsRayWhileACivilianIsOnTheTrackAhead()
	{
		// civilian1's unit box moves at one unit a second from x -3, so it covers x 0 from about
		// frame 150 to frame 210. A ray is therefore drawn in frames 121 to 180 but not in frames
		// 241 to 300.
		Assert.DoesNotContain( "ray drawn", Run( "load 1\nframes 120" ) );
		Assert.Contains( "ray drawn from (0, 0, 0) along (0, 0, 1)", Run( "frames 60" ) );
		Run( "frames 60" );
		Assert.DoesNotContain( "ray drawn", Run( "frames 60" ) );
	}
}
