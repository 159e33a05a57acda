using UnityEngine;

public class Paused : MonoBehaviour
{
	public GameObject pauseMenu;
	private bool paused;

	public void SetPause()
	{
		paused = !paused;
		Time.timeScale = paused ? 0 : 1;
		AudioListener.pause = paused;
		pauseMenu.SetActive(paused);
		if(paused && AdsManager.Instance){
			AdsManager.Instance.ShowAds(Location.Pause);
		}
	}
}
