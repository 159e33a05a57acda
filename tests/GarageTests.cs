using UnityEngine;
using Xunit;

public class GarageTests : GameTest
{
	static void Press (string name)
	{
		Host.Tap(name);
		Host.Wait(0.5f);
	}

	static void EnterGarage (int money)
	{
		PlayerPrefs.SetInt("playerMoney", money);
		Host.Boot();
		Press("Garage");
	}

	static void AssertCar (string car, string buy, string select)
	{
		Assert.Equal(car, Assert.Single(GameObject.all, go => go.activeInHierarchy && go.GetComponent<CarLocked>()).name);
		Assert.Equal(buy, Shown("Buy"));
		Assert.Equal(select, Shown("Select"));
	}

	[Fact]
	public void BrowseGoesRoundTheCarsBothWays ()
	{
		EnterGarage(0);
		Assert.Contains("Chartboost: interstitial shown", Output());
		AssertCar("Car0", null, "Select");
		Press("Next");
		AssertCar("Car1", "Buy 500", null);
		Press("Next");
		Press("Next");
		AssertCar("Car0", null, "Select");
		Press("Prev");
		AssertCar("Car2", "Buy 1000", null);
	}

	[Fact]
	public void BuyPaysForTheCarOnlyWithEnoughMoney ()
	{
		EnterGarage(600);
		Press("Next");
		Press("Buy");
		AssertCar("Car1", null, "Select");
		Assert.Equal(Utilities.Md5Sum("110"), PlayerPrefs.GetString(Utilities.carListStrVerifyField));
		Assert.Equal("110", PlayerPrefs.GetString("carListStr"));
		Assert.Equal("100", Shown("PlayerMoney"));
		Assert.Equal(100, PlayerPrefs.GetInt("playerMoney"));
		Press("Next");
		Press("Buy");
		AssertCar("Car2", "Buy 1000", null);
		Assert.Equal("100", Shown("PlayerMoney"));
	}

	[Fact]
	public void ChosenCarIsKeptUnlessItsSavesAreChanged ()
	{
		PlayerPrefs.SetString("carListStr", "111");
		PlayerPrefs.SetString(Utilities.carListStrVerifyField, Utilities.Md5Sum("111"));
		EnterGarage(0);
		Press("Prev");
		Press("Select");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(Utilities.Md5Sum("2"), PlayerPrefs.GetString(Utilities.playerCarVerifyField));
		Press("Garage");
		AssertCar("Car2", null, "Select");
		PlayerPrefs.SetString("carListStr", "011");
		PlayerPrefs.SetInt("playerCar", 1);
		Press("Back");
		Press("Garage");
		AssertCar("Car0", null, "Select");
		Assert.Equal("100", PlayerPrefs.GetString("carListStr"));
		Assert.Equal(0, PlayerPrefs.GetInt("playerCar"));
		PlayerPrefs.SetString("carListStr", "11");
		PlayerPrefs.SetString(Utilities.carListStrVerifyField, Utilities.Md5Sum("11"));
		Press("Back");
		Press("Garage");
		Press("Prev");
		AssertCar("Car2", "Buy 1000", null);
	}
}
