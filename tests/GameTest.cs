using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The engine's state is static: each test starts on a fresh phone, its output captured.
public class GameTest
{
	StringWriter output = new StringWriter();

	public GameTest ()
	{
		PlayerPrefs.prefs.Clear();
		NewStart();
		Console.SetOut(output);
	}

	// The app closed and opened again: PlayerPrefs are kept.
	protected static void NewStart ()
	{
		foreach(GameObject go in GameObject.all.ToList()) go.Destroy();
		MonoBehaviour.invokes.Clear();
		Time.time = 0;
		Time.timeScale = 1;
		AudioListener.pause = false;
		Application.quit = Advertisement.initialized = GoogleIAB.answerPaid = false;
		AdColony.zones = new string[0];
	}

	protected string Output ()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	protected static string Shown (string name)
	{
		GameObject go = GameObject.Find(name);
		return go && go.GetComponent<GUIText>().enabled ? go.GetComponent<GUIText>().text : null;
	}

	protected static T Find<T> (string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
