using UnityEngine;

public class Timer : MonoBehaviour
{
	public ButtonFinish buttonFinish;
	public float timeLimit = 60;
	private float timeLeft;
	private bool running;

	public void StartTimer()
	{
		timeLeft = timeLimit;
		running = true;
	}

	public void StopTimer()
	{
		running = false;
	}

	void Update ()
	{
		if(running){
			timeLeft -= Time.deltaTime;
			if(timeLeft <= 0){
				timeLeft = 0;
				running = false;
				buttonFinish.SetState(State.Restart);
			}
			guiText.text = timeLeft.ToString("0");
		}
	}
}
