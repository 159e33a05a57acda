/*
 * Hidden end-of-race button that SetState reveals with a label for finishing or for restarting. In
 * the restart case it also calls SetPause on the Paused object one second later. A click always
 * loads the preview scene.
 */
using UnityEngine;

public class ButtonFinish : Button1
{
	private Transform pausedT;
	// Use this for initialization
	void Awake ()
	{
		guiText.enabled=false;
		InitGO();
	}

	void InitGO()
	{
		try{
			// GameObject.Find returns null when nothing is named Paused, so .transform throws; the
			// catch logs a warning and pausedT stays null.
			pausedT = GameObject.Find("Paused").transform;
		}catch{
			Debug.LogWarning("GameObject Paused not found. This is NO GOOD !");
		}
	}

	public override void ButtonClick ()
	{
		Application.LoadLevel ("preview");
	}

	public void SetState(State state)
	{
		guiText.enabled = true;
		if(state == State.Finish){
			guiText.text = "Next Level";
		}
		if(state == State.Restart){
			guiText.text = "Restart Level";
			Invoke("ShowPause",1);
		}
	}

	void ShowPause()
	{
		if(pausedT){
			pausedT.gameObject.GetComponent<Paused>().SetPause();
		}
	}
}
