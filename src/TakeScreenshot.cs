/*
 * On each F9 press, saves a PNG screenshot under the first unused numbered file name, counting
 * upward from this instance's counter.
 */
using UnityEngine;
using System.IO;


public class TakeScreenshot : MonoBehaviour
{
	int screenshotCount = 0;


	void Update()
	{
		if( Input.GetKeyDown( "f9" ) )
		{
			string fileName;

			do
			{
				screenshotCount++;
				fileName = "screenshot" + screenshotCount + ".png";
			}
			while( File.Exists( fileName ) );

			Application.CaptureScreenshot( fileName );
		}
	}
}
