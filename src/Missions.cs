using UnityEngine;

public class Missions : MonoBehaviour
{
	public GameObject brief;
	public GameObject startMission;
	public GameObject mission;
	public GameObject countdown;
	public GUIText goldText;
	public int reward = 500;
	private int goldCount;
	private int goldFinded;

	public void ShowMission()
	{
		brief.SetActive(true);
	}

	public void AbortMission()
	{
		brief.SetActive(false);
		startMission.SetActive(true);
	}

	public void StartMission()
	{
		brief.SetActive(false);
		mission.SetActive(true);
		countdown.SetActive(true);
	}

	public void SetGoldCount(int count)
	{
		goldCount = count;
		goldFinded = 0;
		ShowGold();
	}

	public void GoldFinded()
	{
		goldFinded++;
		ShowGold();
	}

	void ShowGold()
	{
		goldText.text = goldFinded + "/" + goldCount;
	}

	public void MissionComplete()
	{
		GameObject.Find("PlayerMoney").GetComponent<PlayerMoney>().AddMoney(reward, true);
		if(AdsManager.Instance){
			AdsManager.Instance.ShowAds(Location.MissionEnd);
		}
		GameObject.Find("GUIController").SendMessage("RaceOver");
	}

	public void RestartRace()
	{
		EndPause();
		Application.LoadLevel(Application.loadedLevelName);
	}

	public void CancelRace()
	{
		EndPause();
		Application.LoadLevel("menu");
	}

	void EndPause()
	{
		Time.timeScale = 1;
		AudioListener.pause = false;
	}
}
