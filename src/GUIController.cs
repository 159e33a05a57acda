using UnityEngine;

public class GUIController : MonoBehaviour
{
	public Timer timer;
	public ButtonFinish buttonFinish;

	void RaceOver()
	{
		timer.StopTimer();
		buttonFinish.SetState(State.Finish);
	}
}
