/*
 * Runs the garage car picker over this object's children, each carrying a CarLocked component. On
 * Start it restores which cars are unlocked from a saved string of '0'/'1' characters, and
 * restores the chosen car index. Each value is stored next to an MD5 hash that must match, or the
 * value is reset. NextCar and PrevCar step through the cars with wraparound, and ShowCar tells the
 * garage GUI whether the shown car is locked and at what price. BuyCar unlocks and pays for the
 * current car, and ChooseCar saves the index and returns to the menu.
 */
using UnityEngine;

public class CarList : MonoBehaviour {

	/// <summary>
	/// Overwritten in LoadCarList with the children in hierarchy order, so inspector contents are
	/// not kept.
	/// </summary>
	public Transform[] carList;
	public GUIControllerGarage guiController;
	private int currentCar;
	private string carListStr;
	private Transform moneyT;
	void Start ()
	{
		InitGO();
		LoadCarList();
		LoadPlayerCar();
		ShowCar(currentCar);
		if(AdsManager.Instance){
			AdsManager.Instance.ShowAds(Location.Garage);
		}
	}

	void InitGO()
	{
		try{
			moneyT = GameObject.Find("PlayerMoney").transform;
		}catch{
			Debug.LogWarning("GameObject PlayerMoney not found. This is NO GOOD !");
		}
	}

	void LoadCarList()
	{
		string tempField=null;
		carList = new Transform[transform.childCount];
		int i=0;
		// Builds the default unlock string from each child's inspector setting; for example, three
		// cars with only the first unlocked give "100". Appending to a null string works because
		// C# treats null as empty in concatenation.
		foreach ( Transform T in transform)
		{
			carList[i]=T;
			if(carList[i].gameObject.GetComponent<CarLocked>().carLocked){
				tempField +="0";
			}else{
				tempField +="1";
			}
			i++;
		}
		
		string verifyString = null;
		string verifyHash = null;
		string verifyField = Utilities.carListStrVerifyField;
		if(PlayerPrefs.HasKey("carListStr"))
		{
			carListStr = PlayerPrefs.GetString("carListStr");
			verifyHash = Utilities.Md5Sum(carListStr);
		}
		if(PlayerPrefs.HasKey(verifyField))
		{
			verifyString = PlayerPrefs.GetString(verifyField);
		}
		
		// The saved string is replaced by the defaults when it is missing or when its MD5 does not
		// equal the stored hash.
		if(verifyHash != null && !verifyHash.Equals(verifyString) || verifyHash == null)
		{
			carListStr = tempField;
			PlayerPrefs.SetString("carListStr",carListStr);
			PlayerPrefs.SetString(verifyField,Utilities.Md5Sum(carListStr));
		}
		
		// Stops at the shorter of the two lengths, so a saved string for a different car count
		// still applies to the first cars.
		for(i=0;i<carList.Length && i<carListStr.Length;i++){
			if(carListStr[i].Equals('0')){
				carList[i].gameObject.GetComponent<CarLocked>().Locked();
			}else if(carListStr[i].Equals('1')){
				carList[i].gameObject.GetComponent<CarLocked>().Unlocked();
			}else{
				Debug.Log("Something wrong");
			}
		}
	}
	
	void LoadPlayerCar()
	{
		string verifyString = null;
		string verifyHash = null;
		string verifyField = Utilities.playerCarVerifyField;
		if(PlayerPrefs.HasKey("playerCar"))
		{
			currentCar = PlayerPrefs.GetInt("playerCar");
			verifyHash = Utilities.Md5Sum(currentCar.ToString());
		}
		if(PlayerPrefs.HasKey(verifyField))
		{
			verifyString = PlayerPrefs.GetString(verifyField);
		}
		// A missing playerCar key leaves currentCar at 0 without saving. A saved index whose hash
		// does not match is reset to 0 and rewritten.
		if(verifyHash != null && !verifyHash.Equals(verifyString))
		{
			currentCar = 0;
			PlayerPrefs.SetInt("playerCar",currentCar);
			PlayerPrefs.SetString(verifyField,Utilities.Md5Sum(currentCar.ToString()));
		}
	}

	public void NextCar()
	{
		HideCar(currentCar);
		currentCar += 1;
		// Wraps around: with four cars, index 3 steps to 0, and PrevCar below steps 0 back to 3.
		if(currentCar == carList.Length)
		{
			currentCar = 0;
		}
		ShowCar(currentCar);
	}

	public void PrevCar()
	{
		HideCar(currentCar);
		currentCar -= 1;
		if(currentCar == -1)
		{
			currentCar = carList.Length-1;
		}
		ShowCar(currentCar);
	}

	public void ChooseCar()
	{
		PlayerPrefs.SetInt("playerCar",currentCar);
		// The hash is written together with the index so that LoadPlayerCar accepts it next time.
		PlayerPrefs.SetString(Utilities.playerCarVerifyField,Utilities.Md5Sum(currentCar.ToString()));
		Application.LoadLevel("menu");
	}

	void HideCar(int carIndex)
	{
		carList[carIndex].gameObject.SetActive(false);
	}
	
	void ShowCar(int carIndex)
	{
		carList[carIndex].gameObject.SetActive(true);

		if(carList[carIndex].gameObject.GetComponent<CarLocked>().carLocked)
		{
			guiController.CarLocked(
				carList[carIndex].gameObject.GetComponent<CarLocked>().price);
		}else{
			guiController.CarUnlocked();
		}
	}

	public void BuyCar()
	{
		string tempField = null;
		int money = moneyT.gameObject.GetComponent<PlayerMoney>().GetMoney();
		int price = carList[currentCar].gameObject.GetComponent<CarLocked>().price;
		// Runs only when money covers the price, for example 500 against 300. The car is then
		// unlocked, the full string is rebuilt and rehashed, the display is refreshed and -300 is
		// passed to AddMoney; otherwise nothing happens.
		if(money >= price)
		{
			carList[currentCar].gameObject.GetComponent<CarLocked>().Unlocked();
			for(int i=0;i<carList.Length;i++){
			if(carList[i].gameObject.GetComponent<CarLocked>().carLocked){
				tempField +="0";
			}else{
				tempField +="1";
			}
		}
		PlayerPrefs.SetString("carListStr",tempField);
		PlayerPrefs.SetString(Utilities.carListStrVerifyField,Utilities.Md5Sum(tempField));
		ShowCar(currentCar);
		moneyT.gameObject.GetComponent<PlayerMoney>().AddMoney(-price,true);
		}
	}
}
