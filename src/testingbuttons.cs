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

	public void Restart()
	{
	}

	public void Next()
	{
		// Loads the scene after the current one in build-settings order.
		Application.LoadLevel( Application.loadedLevel + 1 );
	}

	public void MainMenu()
	{
		// Build index 0.
		Application.LoadLevel( 0 );
	}
}
