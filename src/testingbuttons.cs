using UnityEngine;

public class testingbuttons : MonoBehaviour
{
	void Start()
	{
	
	}


	void Update()
	{
	
	}


	public void press()
	{
		print( "pressssss" );
	}


	public void hold()
	{
		print( "holddddd" );
	}


	public void click()
	{
		print( "clickkkkk" );
	}

	// Each button sets time going again, since the level-clear dialog stops it.
	public void Restart()
	{
		Time.timeScale = 1;
		Application.LoadLevel( Application.loadedLevel );
	}

	public void Next()
	{
		Time.timeScale = 1;
		// Loads the scene after the current one in build-settings order.
		Application.LoadLevel( Application.loadedLevel + 1 );
	}

	public void MainMenu()
	{
		Time.timeScale = 1;
		// Build index 0.
		Application.LoadLevel( 0 );
	}
}
