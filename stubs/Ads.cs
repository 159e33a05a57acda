// Stand-ins for the ad networks' plug-ins (Unity Ads, Chartboost, AdColony), which are not here:
// no ad is fetched or shown, each showing prints a line.
using System;
using System.Linq;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool initialized;
		public static void Initialize (string gameId, bool testMode) { initialized = true; }
		public static bool isReady () { return initialized; }
		public static void Show () { Debug.Log("Unity Ads: video shown"); }
	}
}

namespace ChartboostSDK
{
	public class CBLocation { public static CBLocation Default = new CBLocation(); }

	public static class Chartboost
	{
		public static event Action<CBLocation> didDisplayInterstitial, didCloseInterstitial;

		public static void showInterstitial (CBLocation location)
		{
			Debug.Log("Chartboost: interstitial shown");
			didDisplayInterstitial?.Invoke(location);
			didCloseInterstitial?.Invoke(location);
		}

		public static void showMoreApps (CBLocation location) { Debug.Log("Chartboost: more apps shown"); }
	}
}

public static class AdColony
{
	public static string[] zones = new string[0];
	public static void Configure (string version, string appId, string[] zoneIds) { zones = zoneIds; }
	public static bool IsVideoAvailable (string zoneId) { return zones.Contains(zoneId); }
	public static void ShowVideoAd (string zoneId) { Debug.Log("AdColony: video shown in zone " + zoneId); }
}
