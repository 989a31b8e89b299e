/*
 * Runs a menu screen. Start restores the sound and music toggles from PlayerPrefs, and Escape
 * either closes the help panel or toggles a quit dialog. The public handlers for UI buttons each
 * play the click clip before acting. The help and quit flags decide what Escape does. The sound
 * and music handlers keep the on/off objects and the saved string in step, and for sound also the
 * global listener volume.
 */
using UnityEngine;


[RequireComponent(typeof(AudioSource))]
public class EVENTS : MonoBehaviour
{
	public GameObject sndOn;
	public GameObject sndOff;
	public GameObject MscOn;
	public GameObject MscOff;
	public AudioClip aud;
	public GameObject QuitDialog;
	public GameObject buttons;
	public GameObject helpdialog;
	/// <summary>
	/// Set by Helpp and cleared by helpBack or Escape; while true, Escape only closes help.
	/// </summary>
	bool help;
	bool quit;


	void Start()
	{
		quit = false;

		// Only the exact string "False" mutes; any other stored value, or no key at all, counts as
		// on and is rewritten as "True".
		if( PlayerPrefs.GetString( "SoundOn" ) == "False" )
		{
			AudioListener.volume = 0;
			sndOff.SetActive( true );
			sndOn.SetActive( false );
			PlayerPrefs.SetString( "SoundOn", "False" );
			PlayerPrefs.Save();
		}
		else
		{
			AudioListener.volume= 1;
			sndOn.SetActive( true );
			sndOff.SetActive( false );
			PlayerPrefs.SetString( "SoundOn", "True" );
			PlayerPrefs.Save();
		}

		// Music is read the same way but only picks the visible toggle object; nothing here
		// changes audio for it.
		bool music = PlayerPrefs.GetString( "MusicOn" ) != "False";
		MscOn.SetActive( music );
		MscOff.SetActive( !music );
	}


	void Update()
	{
		if( Input.GetKeyDown( KeyCode.Escape ) )
		{
			GetComponent<AudioSource>().PlayOneShot( aud, 1 );

			// Help takes priority: with help open, Escape closes it and leaves the quit dialog
			// state untouched.
			if( !help )
			{
				if( !quit )
				{
					quit = true;
					QuitDialog.SetActive( true );
					buttons.SetActive( false );
				}
				else
				{
					quit = false;
					QuitDialog.SetActive( false );
					buttons.SetActive( true );
				}
			}
			else
			{
				help = false;
				helpdialog.SetActive( false );
			}
		}
	}


	public void No()
	{
		GetComponent<AudioSource>().PlayOneShot( aud, 1 );
		quit = false;
		QuitDialog.SetActive( false );
		buttons.SetActive( true );
	}


	public void Yes()
	{
		GetComponent<AudioSource>().PlayOneShot( aud, 1 );
		Application.Quit();
	}


	public void MoreGames()
	{
		GetComponent<AudioSource>().PlayOneShot( aud, 1 );
		Application.OpenURL( "https://play.google.com/store/apps/developer?id=Sample+Studio" );
	}


	public void Helpp()
	{
		GetComponent<AudioSource>().PlayOneShot( aud, 1 );
		help = true;
		helpdialog.SetActive( true );
		Debug.Log( "helpeeeeee" );
	}


	public void helpBack()
	{
		GetComponent<AudioSource>().PlayOneShot( aud, 1 );
		help = false;
		helpdialog.SetActive( false );
	}


	public void GO()
	{
		GetComponent<AudioSource>().PlayOneShot( aud, 1 );
		Application.LoadLevel( 1 );
		Debug.Log( "hiiiii" );
	}


	/// <summary>
	/// OnTriggerEnter and OnPress both return to build index 0.
	/// </summary>
	void OnTriggerEnter()
	{
		Application.LoadLevel( 0 );
	}


	void OnPress()
	{
		Application.LoadLevel( 0 );
	}


	/// <summary>
	/// Despite the name, this mutes: it swaps to the off object, saves "False" and sets the
	/// listener volume to 0.
	/// </summary>
	public void soundOn()
	{
		GetComponent<AudioSource>().PlayOneShot( aud, 1 );
		sndOn.SetActive( false );
		sndOff.SetActive( true );
		PlayerPrefs.SetString( "SoundOn", "False" );
		PlayerPrefs.Save();
		AudioListener.volume = 0;
	}


	/// <summary>
	/// The reverse of soundOn: unmutes, shows the on object and saves "True".
	/// </summary>
	public void soundOff()
	{
		GetComponent<AudioSource>().PlayOneShot( aud, 1 );
		sndOff.SetActive( false );
		sndOn.SetActive( true );
		PlayerPrefs.SetString( "SoundOn", "True" );
		PlayerPrefs.Save();
		AudioListener.volume = 1;
	}


	/// <summary>
	/// Saves "False" under "MusicOn", which Start reads back on the next launch.
	/// </summary>
	public void MusicOn()
	{
		GetComponent<AudioSource>().PlayOneShot( aud, 1 );
		MscOn.SetActive( false );
		MscOff.SetActive( true );
		PlayerPrefs.SetString( "MusicOn", "False" );
		PlayerPrefs.Save();
	}


	/// <summary>
	/// The reverse of MusicOn: shows the on object and saves "True".
	/// </summary>
	public void MusicOff()
	{
		GetComponent<AudioSource>().PlayOneShot( aud, 1 );
		MscOff.SetActive( false );
		MscOn.SetActive( true );
		PlayerPrefs.SetString( "MusicOn", "True" );
		PlayerPrefs.Save();
	}
}
