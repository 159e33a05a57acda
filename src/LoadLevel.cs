/*
 * Button that loads the scene named in levelName, or logs a warning when the name is empty.
 */
using UnityEngine;

public class LoadLevel : Button1
{
	public string levelName;
	public override void ButtonClick ()
	{
		// Audio pause and time scale are global and persist across scene loads, so they are reset
		// first in case the click came from a paused game.
		AudioListener.pause = false;
		Time.timeScale = 1;
		if(levelName != null && !levelName.Equals(string.Empty)){
			Application.LoadLevel(levelName);
		}else{
			Debug.LogWarning("Level Scene not setup");
		}
	}
}
