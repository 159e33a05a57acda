using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	static void EnterRace (bool accept)
	{
		Host.Boot();
		Host.Tap("Play");
		Host.Wait(4);
		Host.Tap("StartMission");
		if(accept){
			Host.Tap("BriefOk");
			Host.Frame();
		}
	}

	[Fact]
	public void PreviewShowsItsAdThenLoadsTheRaceUnlessHeld ()
	{
		Host.Boot();
		Host.Tap("Play");
		Host.Frame();
		Assert.Contains("Chartboost: interstitial shown", Output());
		Host.Wait(2.5f);
		Assert.Equal("preview", Application.loadedLevelName);
		Host.Wait(0.5f);
		Assert.Equal("race", Application.loadedLevelName);
		Application.LoadLevel("preview");
		Host.Frame();
		PreviewSceneController preview = Find<PreviewSceneController>("PreviewSceneController");
		preview.WaitAds(true);
		Host.Wait(4);
		Assert.Equal("preview", Application.loadedLevelName);
		preview.WaitAds(false);
		Assert.Equal("race", Application.loadedLevelName);
	}

	[Fact]
	public void BriefCanBeCancelledOrAccepted ()
	{
		EnterRace(false);
		Assert.Null(Shown("StartMission"));
		Assert.Equal("Cancel", Shown("BriefCancel"));
		Host.Tap("BriefCancel");
		Assert.Null(Shown("BriefOk"));
		Host.Wait(0.5f);
		Host.Tap("StartMission");
		Host.Tap("BriefOk");
		Assert.Null(Shown("BriefOk"));
		Assert.Equal("0/2", Shown("GoldCount"));
		Assert.True(GameObject.Find("Countdown"));
	}

	[Fact]
	public void CountdownReleasesTheCarAndTheTimeLimitLosesTheRace ()
	{
		EnterRace(true);
		Assert.Equal("4", Shown("Countdown"));
		Host.Wait(1);
		Assert.Equal("3", Shown("Countdown"));
		Host.Wait(2.5f);
		Assert.Equal("GO !!!", Shown("Countdown"));
		Assert.False(GameObject.Find("Player").rigidbody.isKinematic);
		Host.Wait(2);
		Assert.Null(Shown("Countdown"));
		Host.Wait(58);
		Assert.Equal("Restart Level", Shown("ButtonFinish"));
		Assert.Null(Shown("Continue"));
		Host.Wait(1);
		Assert.Equal("Continue", Shown("Continue"));
	}

	[Fact]
	public void FinishCountsOnlyAfterTheCheckpointsInOrder ()
	{
		EnterRace(true);
		Host.Wait(4);
		Host.Drive("Checkpoint1");
		Host.Drive("Finish");
		Assert.Null(Shown("ButtonFinish"));
		Host.Drive("Checkpoint0");
		Host.Drive("Checkpoint1");
		Host.Drive("Finish");
		Assert.Equal("Next Level", Shown("ButtonFinish"));
		string time = Shown("Timer");
		Host.Wait(2);
		Assert.Equal(time, Shown("Timer"));
		Host.Tap("ButtonFinish");
		Assert.Equal("preview", Application.loadedLevelName);
	}

	[Fact]
	public void GoldCompletesTheMissionAndPaysTheReward ()
	{
		EnterRace(true);
		Host.Wait(4);
		Output();
		Host.Drive("Cube0");
		Assert.Equal("Sound: click_word\n", Output());
		Assert.Null(GameObject.Find("Cube0"));
		Assert.Equal("1/2", Shown("GoldCount"));
		Host.Drive("Cube1");
		Assert.Null(Shown("ButtonFinish"));
		Host.Wait(1);
		Assert.Equal(500, PlayerPrefs.GetInt("playerMoney"));
		Assert.Equal("500", Shown("PlayerMoney"));
		Assert.Equal("Next Level", Shown("ButtonFinish"));
	}

	[Fact]
	public void PauseMenuContinuesRestartsOrCancels ()
	{
		EnterRace(false);
		Output();
		Host.Tap("Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.Contains("Chartboost: interstitial shown", Output());
		Host.Tap("Continue");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Shown("Continue"));
		Host.Wait(1);
		Host.Tap("Pause");
		Host.Tap("RestartRace");
		Assert.Equal("Start Mission", Shown("StartMission"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Host.Tap("Pause");
		Host.Tap("CancelRace");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}
}
