/*
 * On F9, saves a PNG screenshot under the first numbered name not already taken by a file.
 */
using UnityEngine;
using System.IO;

public class TakeScreenshot : MonoBehaviour
{
	private int screenshotCount;

	void Update ()
	{
		if (Input.GetKeyDown ("f9"))
		{
			string name;
			do
			{
				screenshotCount++;
				name = "screenshot" + screenshotCount + ".png";
			} while (File.Exists (name));
			Application.CaptureScreenshot (name);
		}
	}
}
