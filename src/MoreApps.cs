/*
 * Button that requests the main-menu ad when it starts and the MoreGames action of AdsManager when
 * clicked; it does nothing if no AdsManager exists.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.Advertisements;

public class MoreApps : Button1
{
	public override void Start ()
	{
		base.Start();
		if(AdsManager.Instance){
			AdsManager.Instance.ShowAds(Location.MainMenu);
		}
	}
	public override void ButtonClick ()
	{
		if(AdsManager.Instance){
			AdsManager.Instance.ShowAds(Location.MoreGames);
		}
	}
}
