using UnityEngine;

public class PlayerMoney : MonoBehaviour
{
	private int money;

	void Awake ()
	{
		money = PlayerPrefs.GetInt("playerMoney");
		guiText.text = "" + money;
	}

	public int GetMoney()
	{
		return money;
	}

	public void AddMoney(int amount, bool save)
	{
		money += amount;
		guiText.text = "" + money;
		if(save){
			PlayerPrefs.SetInt("playerMoney", money);
		}
	}
}
