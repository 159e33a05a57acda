/*
 * Keeps one persistent ad controller that reads a stored flag to decide whether ads are off, sets
 * up the Unity Ads and AdColony SDKs, then loads the menu scene. Other scripts call ShowAds with a
 * Location, and the per-location inspector flags choose which network, if any, shows something.
 * The Quit location also ends the application. While enabled, the controller listens to Chartboost
 * interstitial display and close events and tells a PreviewSceneController to wait or resume.
 * SetAdsStateOff saves the off state so later launches skip SDK setup.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class AdsManager : MonoBehaviour
{
	public string UnityadsGameId;
	public string AdcolonyVersion;
	public string AdcolonyAppId;
	public string AdcolonyZone;
	public bool adsInMainMenu;
	public bool adsInGarage;
	public bool adsInPreview;
	public bool adsAtPause;
	public bool adsAtMissionEnd;
	public bool adsAtQuit;
	[System.NonSerialized]
	public bool adsDisable = false;
	/// <summary>
	/// Set by the first instance to wake and read through Instance. It is null until then, so
	/// callers check it before use.
	/// </summary>
	private static AdsManager _instance;

	/// <summary>
	/// Value written under the playerLose key to mark ads as turned off; GetAdsState compares the
	/// stored int against it.
	/// </summary>
	private int offCode = 196782;
	
	public static AdsManager Instance
	{
		get{ return _instance; }
	}
	
	void Awake()
	{
		// A second copy, for example from loading this scene again, is destroyed at once, so only
		// the first survives DontDestroyOnLoad.
		if (_instance)
		{
			DestroyImmediate(gameObject);
		}
		else
		{
			DontDestroyOnLoad(gameObject);
			_instance = this;
		}
		GetAdsState();
	}

	void OnEnable()
	{
		// These subscriptions pair with OnDisable, so a disabled or destroyed manager stops
		// receiving Chartboost callbacks.
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didDisplayInterstitial += didDisplayInterstitial;
	}
	
	void OnDisable()
	{
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
	}

	void GetAdsState()
	{
		int value = 0;
		// On first launch the key is created with 0, so ads start enabled; only a stored value
		// equal to offCode disables them.
		if(PlayerPrefs.HasKey("playerLose"))
		{
			value = PlayerPrefs.GetInt("playerLose");
		}
		else
		{
			PlayerPrefs.SetInt("playerLose", value);
		}
		if(value==offCode){
			adsDisable=true;
		}else{
			adsDisable=false;
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		// SDK setup is skipped when ads are off, but the menu load below runs in both cases.
		if(!adsDisable){
			Advertisement.Initialize (UnityadsGameId, false);
			AdColony.Configure(AdcolonyVersion,AdcolonyAppId,new string[]{AdcolonyZone});
		}
		Application.LoadLevel("menu");
	}

	public void SetAdsStateOff()
	{
		adsDisable = true;
		PlayerPrefs.SetInt("playerLose", offCode);	
		GameObject go = null;
		// Hides the object named RemoveAds in the current scene if it exists; in later scenes,
		// RemoveAds hides itself in Start when adsDisable is set.
		try{
			go = GameObject.Find("RemoveAds");
		}catch{
			Debug.LogWarning("GameObject RemoveAds not found. This is NO GOOD !");
		}
		if(go){
			go.SetActive(false);
		}
	}

	public void ShowAds(Location loc)
	{	
		if(!adsDisable){
			switch (loc)
			{
			case Location.MainMenu:
				if(adsInMainMenu){
					// The main menu prefers an AdColony video in the configured zone and falls
					// back to a Chartboost interstitial.
					if(AdColony.IsVideoAvailable(AdcolonyZone)){
						AdColony.ShowVideoAd(AdcolonyZone);						
					}else{
						Chartboost.showInterstitial(CBLocation.Default);
					}
				}
				break;
			case Location.Garage:
				if(adsInGarage){
					Chartboost.showInterstitial(CBLocation.Default);
				}
				break;
			case Location.Preview:
				if(adsInPreview){
					Chartboost.showInterstitial(CBLocation.Default);
				}
				break;
			case Location.Pause:
				if(adsAtPause){
					Chartboost.showInterstitial(CBLocation.Default);
				}
				break;
			case Location.MissionEnd:
				if(adsAtMissionEnd){
				}
				break;
			case Location.Quit:
				if(adsAtQuit){
					if(Advertisement.isReady()){
						Advertisement.Show();
					}
					// Exit is delayed by 5 seconds whether or not a Unity ad was ready; with
					// adsAtQuit off, the app exits immediately.
					Invoke("ExitFromApp",5f);
				}else{
					ExitFromApp();
				}
				break;
			case Location.MoreGames:
				if(Advertisement.isReady()){
					Advertisement.Show();
				}
				Chartboost.showMoreApps(CBLocation.Default);
				break;
			}
		}else{
			// With ads off, only two locations still act: MoreGames opens Chartboost's more-apps
			// page and Quit exits.
			if(loc==Location.MoreGames){
				Chartboost.showMoreApps(CBLocation.Default);
			}else if(loc==Location.Quit){
				ExitFromApp();
			}
		}
	}

	/// <summary>
	/// If a PreviewSceneController object exists in the loaded scene, its WaitAds is called with
	/// false on close and with true on display.
	/// </summary>
	private void didCloseInterstitial(CBLocation location)
	{
		GameObject psc = null;
		try{
			psc = GameObject.Find("PreviewSceneController");
		}catch{
			
		}
		if(psc){
			psc.GetComponent<PreviewSceneController>().WaitAds(false);
		}
	}

	private void didDisplayInterstitial(CBLocation location)
	{
		GameObject psc = null;
		try{
			psc = GameObject.Find("PreviewSceneController");
		}catch{
			
		}
		if(psc){
			psc.GetComponent<PreviewSceneController>().WaitAds(true);
		}
	}

	void ExitFromApp()
	{
		Application.Quit();
	}
}
