/*
 * Hides this object's GUIText from Awake until hideTime seconds after Start (1 second by default),
 * then shows it; objects without a GUIText are left alone.
 */
using UnityEngine;

public class ButtonHide : MonoBehaviour
{
	public float hideTime=1f;
	// Use this for initialization
	void Awake ()
	{
		if(guiText){
			guiText.enabled=false;
		}
	}
	void Start ()
	{
		Invoke("UnhideButton",hideTime);
	}

	void UnhideButton()
	{
		if(guiText){
			guiText.enabled=true;
		}
	}
}
