using UnityEngine;

public class escape : MonoBehaviour
{
	void Start()
	{
	
	}


	void Update()
	{
		// The back key toggles PauseTrain only in build scenes 2 and 3, and only while
		// trainEngine.pauseEnabled is 1.
		if( Application.loadedLevel == 2 || Application.loadedLevel == 3 )
		{
			if( Input.GetKeyDown( KeyCode.Escape ) && trainEngine.pauseEnabled == 1 )
			{
				if( trainEngine.PauseTrain == false )
				{
					trainEngine.PauseTrain = true;
				}
				else
				{
					trainEngine.PauseTrain = false;
				}
			}
		}
	}
}
