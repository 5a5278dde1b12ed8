using UnityEngine;

public class TakeScreenshot : MonoBehaviour 
{

	private int screenshotCount;	
	
	/// <summary>
	/// Runs on every frame a finger is down. Counting up past existing files keeps earlier
	/// screenshots from being overwritten; on a phone the capture goes to the persistent data path,
	/// so that is where they are looked for.
	/// </summary>
	void Update()
	{
		if (Input.touches.Length>0)
		{
			string name;
			do
			{
				screenshotCount++;
				name = "screenshot" + screenshotCount + ".png";
			}while (System.IO.File.Exists(System.IO.Path.Combine(Application.persistentDataPath, name)));
			
			Application.CaptureScreenshot(name);
		}
	}
}
