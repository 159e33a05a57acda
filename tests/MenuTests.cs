using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartKeepsOneAdsManagerAndLoadsTheMenu ()
	{
		File.Delete("PlayerPrefs.txt");
		Console.SetIn(new StringReader("wait\n"));
		Host.Main();
		Assert.Contains("Commands:", Output());
		Assert.True(File.Exists("PlayerPrefs.txt"));
		AdsManager ads = AdsManager.Instance;
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.True(Advertisement.isReady());
		Host.Tap("Garage");
		Application.LoadLevel("start");
		Assert.Same(ads, AdsManager.Instance);
		Assert.Single(GameObject.all, go => go.GetComponent<AdsManager>());
	}

	[Fact]
	public void MenuShowsTheVideoUntilAdsAreOff ()
	{
		Host.Boot();
		Assert.Contains("AdColony: video shown in zone vz0001", Output());
		AdsManager.Instance.SetAdsStateOff();
		Application.LoadLevel("menu");
		Host.Frame();
		Assert.Equal("", Output());
	}

	[Fact]
	public void MoreGamesShowsVideoAndMoreAppsThenOnlyMoreApps ()
	{
		Host.Boot();
		Output();
		Host.Tap("MoreApps");
		Assert.Equal("Sound: click_letter\nUnity Ads: video shown\nChartboost: more apps shown\n", Output());
		AdsManager.Instance.SetAdsStateOff();
		Host.Wait(1);
		Host.Tap("MoreApps");
		Assert.Equal("Sound: click_letter\nChartboost: more apps shown\n", Output());
	}

	[Fact]
	public void RemoveAdsNeedsAPaidPurchase ()
	{
		Host.Boot();
		Host.Tap("RemoveAds");
		Assert.Contains("remove_ads was not paid", Output());
		Assert.False(AdsManager.Instance.adsDisable);
		GoogleIAB.answerPaid = true;
		Host.Wait(1);
		Host.Tap("RemoveAds");
		Assert.Null(GameObject.Find("RemoveAds"));
		NewStart();
		Host.Boot();
		Assert.True(AdsManager.Instance.adsDisable);
		Assert.Null(GameObject.Find("RemoveAds"));
	}

	[Fact]
	public void RateUsOpensItsLinkOrWarns ()
	{
		Host.Boot();
		Host.Tap("RateUs");
		Assert.Contains("Open URL: market://details?id=com.example.driving", Output());
		Find<GoGooglePlay>("RateUs").googlePlayLink = "";
		Host.Wait(1);
		Host.Tap("RateUs");
		Assert.Contains("Warning: Google Play Link is not define", Output());
	}

	[Fact]
	public void SceneButtonEndsThePauseAndLoadsItsScene ()
	{
		Host.Boot();
		Find<LoadLevel>("Play").levelName = "";
		Host.Tap("Play");
		Assert.Contains("Warning: Level Scene not setup", Output());
		Assert.Equal("menu", Application.loadedLevelName);
		Time.timeScale = 0;
		AudioListener.pause = true;
		Host.Tap("Garage");
		Assert.Equal("garage", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void QuitShowsTheVideoAndQuitsFiveSecondsLaterOrAtOnceWithoutIt ()
	{
		Host.Boot();
		Host.Wait(1);
		Host.Tap("Exit");
		Host.Frame();
		Assert.Contains("Unity Ads: video shown", Output());
		Host.Wait(4.5f);
		Assert.False(Application.quit);
		Host.Wait(1);
		Assert.True(Application.quit);
		NewStart();
		Host.Boot();
		AdsManager.Instance.adsAtQuit = false;
		Application.LoadLevel("quit");
		Host.Frame();
		Assert.True(Application.quit);
		Application.quit = false;
		AdsManager.Instance.SetAdsStateOff();
		Application.LoadLevel("quit");
		Host.Frame();
		Assert.True(Application.quit);
	}

	[Fact]
	public void ButtonClickSoundsShrinksAndReddensThenRestores ()
	{
		Host.Boot();
		Output();
		Host.Tap("RateUs");
		Host.Tap("RateUs");
		GUIText text = Find<GUIText>("RateUs");
		Assert.Equal(23, text.fontSize);
		Assert.Equal(new Color(255, 0, 0), text.color);
		Host.Wait(0.5f);
		Assert.Equal(24, text.fontSize);
		Assert.Equal(new Color(1, 1, 1), text.color);
		Host.Tap("RateUs");
		string click = "Sound: click_letter\nOpen URL: market://details?id=com.example.driving\n";
		Assert.Equal(click + click, Output());
	}

	[Fact]
	public void ExitAppearsLateAndLogoKeepsItsAspect ()
	{
		Host.Boot();
		Assert.Null(Shown("Exit"));
		Host.Wait(1);
		Assert.Equal("Exit", Shown("Exit"));
		Vector3 scale = GameObject.Find("Logo").transform.localScale;
		Assert.Equal(0.5f, scale.x);
		Assert.Equal(0.5f * 0.5f * 1280 / 720, scale.y, 5);
	}
}
