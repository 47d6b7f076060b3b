/*
 * On F9, saves a screenshot named screenshotN.png, raising N until it reaches a file name not
 * already taken.
 */
using UnityEngine;
using System.IO;

public class TakeScreenshot : MonoBehaviour
{
	void Update()
	{
		if (Input.GetKeyDown("f9"))
		{
			while (true)
			{
				screenshotCount++;
				string outputFile = "screenshot" + (screenshotCount) + ".png";

				if (!System.IO.File.Exists(outputFile))
				{
					Application.CaptureScreenshot(outputFile);
					
					break;
				}
			}
			
		}
	}
	int screenshotCount;
}
