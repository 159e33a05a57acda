/*
 * Base class for touch-driven GUIText buttons. When the first touch begins inside the element's
 * screen rect, it plays a click sound, shrinks and recolors the text, and calls the virtual
 * ButtonClick that subclasses override. A pressed flag blocks further clicks until
 * RestoreButtonState runs clickDelay seconds later and restores the saved font size and color.
 */
using UnityEngine;

public class Button1 : MonoBehaviour {
	private Rect rect;
	private bool buttonPressed = false;
	private int originFontSize;
	private Color originFontColor;
	public float clickDelay = 0.5f;
	private string clickSound = "click_letter";
	// Use this for initialization
	public virtual void Start ()
	{
		// Subclasses that override Start must call base.Start, as MoreApps and RemoveAds do, or
		// the AudioSource and rect are never set up.
		gameObject.AddComponent<AudioSource>();
		GetComponent<AudioSource>().clip = Resources.Load(clickSound) as AudioClip;
		// The rect is taken once here, so touches are tested against where the element was at
		// Start.
		rect = GetComponent<GUIElement>().GetScreenRect ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0)
		{
			// Only the first touch is checked, and only on the frame it begins, so holding or
			// dragging does not repeat the click.
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Touch touch = Input.GetTouch(0);
				if (rect.Contains (touch.position))
				{
					ButtonClickState();
				}
			}
		}
	}
	
	void ButtonClickState()
	{
		if(guiText && (buttonPressed==false)){
			GetComponent<AudioSource>().Play();
			originFontSize = guiText.fontSize;
			// Shrinks the font to 95% as press feedback; for example, 40 becomes 38.
			guiText.fontSize = Mathf.RoundToInt (GetComponent<GUIText>().fontSize * 0.95f);
			originFontColor = guiText.color;
			guiText.color = new Color (255, 0, 0);
			buttonPressed = true;
			ButtonClick();
			Invoke("RestoreButtonState",clickDelay);
		}
	}
	
	void RestoreButtonState()
	{
		guiText.fontSize = originFontSize;
		guiText.color = originFontColor;
		buttonPressed = false;
	}
	
	public virtual void ButtonClick()
	{
		
	}
}
