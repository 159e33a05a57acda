/*
 * Shows a countdown in its GUIText, then GoText. At that point it starts the race Timer and turns
 * off isKinematic on the Player-tagged rigidbody so physics can move it, then hides itself
 * disableTextTime seconds later. Re-enabling restarts it from count.
 */
using UnityEngine;

public class Countdown : MonoBehaviour
{
	public Timer timer;
	public float count = 4;
	public string GoText = "GO !!!";
	private float timeLeft;
	private bool stopTimer;
	public float disableTextTime = 2;
	
	void OnEnable ()
	{
		timeLeft = count;
		stopTimer = false;
	}

	void Update(){

		if(!stopTimer){
			timeLeft -= Time.deltaTime;
			// Switching at 0.5 keeps "0" from ever showing: with count 4 the first frame shows
			// "4", and values just above 0.5 show "1".
			if(timeLeft>0.5f){
				guiText.text = timeLeft.ToString("0");
			}else{
				guiText.text = GoText;
				stopTimer = true;
				timer.StartTimer();
				GameObject.FindGameObjectWithTag("Player").rigidbody.isKinematic = false;
				Invoke("DisableText",disableTextTime);
			}
		}
	}

	void DisableText()
	{
		gameObject.SetActive(false);
	}
}
