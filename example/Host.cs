// The host: plays the Unity player's part. It builds the game's scenes in code, as the scene files
// would hold them, runs the player loop, and reads typed commands from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
	const float frameTime = 0.125f;
	static int texts;

	static Host ()
	{
		Application.scenes = new Dictionary<string, Action> {
			["start"] = Start, ["menu"] = Menu, ["garage"] = Garage, ["preview"] = Preview, ["race"] = Race, ["quit"] = Quit };
	}

	static GameObject Make (string name, GameObject parent = null, string text = null, bool active = true)
	{
		GameObject go = new GameObject(name) { active = active };
		if(parent){
			go.transform.parent = parent.transform;
		}
		if(text != null){
			go.AddComponent<GUIText>().text = text;
			go.transform.position = new Vector3(0.1f, texts++ % 24 * 0.04f, 0);
		}
		return go;
	}

	static void Start ()
	{
		AdsManager ads = Make("AdsManager").AddComponent<AdsManager>();
		ads.UnityadsGameId = "1000001";
		ads.AdcolonyVersion = "version:1.0,store:google";
		ads.AdcolonyAppId = "app0001";
		ads.AdcolonyZone = "vz0001";
		ads.adsInMainMenu = ads.adsInGarage = ads.adsInPreview = ads.adsAtPause = ads.adsAtMissionEnd = ads.adsAtQuit = true;
	}

	static void Menu ()
	{
		Make("Play", null, "Play").AddComponent<LoadLevel>().levelName = "preview";
		Make("Garage", null, "Garage").AddComponent<LoadLevel>().levelName = "garage";
		GameObject exit = Make("Exit", null, "Exit");
		exit.AddComponent<LoadLevel>().levelName = "quit";
		exit.AddComponent<ButtonHide>();
		Make("MoreApps", null, "More Games").AddComponent<MoreApps>();
		Make("RemoveAds", null, "Remove Ads").AddComponent<RemoveAds>();
		Make("RateUs", null, "Rate Us").AddComponent<GoGooglePlay>().googlePlayLink = "market://details?id=com.example.driving";
		GameObject logo = Make("Logo");
		logo.AddComponent<GUITexture>().texture = new Texture2D { name = "logo", width = 512, height = 256 };
		logo.AddComponent<GUIAspectRatioScale>().sizePercent = 50;
	}

	static void Garage ()
	{
		Make("PlayerMoney", null, "").AddComponent<PlayerMoney>();
		CarList carList = Make("CarList").AddComponent<CarList>();
		string[] models = {"Jeep", "Coupe", "Truck"};
		for(int i = 0; i < models.Length; i++){
			CarLocked carLocked = Make("Car" + i, carList.gameObject, models[i], false).AddComponent<CarLocked>();
			carLocked.carLocked = i > 0;
			carLocked.price = i * 500;
		}
		GUIControllerGarage garage = Make("GUIControllerGarage").AddComponent<GUIControllerGarage>();
		carList.guiController = garage;
		garage.buy = Make("Buy", null, "Buy").GetComponent<GUIText>();
		garage.buy.gameObject.AddComponent<BuyInGarage>().carList = carList;
		garage.select = Make("Select", null, "Select").GetComponent<GUIText>();
		garage.select.gameObject.AddComponent<SelectCar>().action = SelectCar.Action.Select;
		Make("Next", null, ">").AddComponent<SelectCar>().action = SelectCar.Action.Next;
		Make("Prev", null, "<").AddComponent<SelectCar>().action = SelectCar.Action.Prev;
		Make("Back", null, "Back").AddComponent<LoadLevel>().levelName = "menu";
	}

	static void Preview ()
	{
		Make("PreviewSceneController", null, "Loading...").AddComponent<PreviewSceneController>().levelName = "race";
	}

	static void Race ()
	{
		GameObject player = Make("Player");
		player.tag = "Player";
		player.AddComponent<Rigidbody>().isKinematic = true;
		GameObject body = Make("CarCollider", player);
		body.tag = "CarCollider";
		body.AddComponent<Collider>();
		Make("PlayerMoney", null, "").AddComponent<PlayerMoney>();
		ButtonFinish buttonFinish = Make("ButtonFinish", null, "Next Level").AddComponent<ButtonFinish>();
		Timer timer = Make("Timer", null, "").AddComponent<Timer>();
		timer.buttonFinish = buttonFinish;
		GUIController guiController = Make("GUIController").AddComponent<GUIController>();
		guiController.timer = timer;
		guiController.buttonFinish = buttonFinish;

		Missions missions = Make("Missions").AddComponent<Missions>();
		missions.startMission = Make("StartMission", missions.gameObject, "Start Mission");
		missions.startMission.AddComponent<StartMission>().missions = missions;
		missions.brief = Make("Brief", missions.gameObject, "Collect the gold", false);
		Make("BriefOk", missions.brief, "Ok").AddComponent<BriefOk>().missions = missions;
		Make("BriefCancel", missions.brief, "Cancel").AddComponent<BriefCancel>().missions = missions;
		missions.goldText = Make("GoldCount", missions.gameObject, "").GetComponent<GUIText>();
		missions.countdown = Make("Countdown", missions.gameObject, "", false);
		missions.countdown.AddComponent<Countdown>().timer = timer;
		missions.mission = Make("Mission", missions.gameObject, null, false);
		GameObject checkPoints = Make("CheckPoints", missions.mission);
		checkPoints.AddComponent<CheckPoints>();
		for(int i = 0; i < 2; i++){
			GameObject cube = Make("Cube" + i, checkPoints);
			cube.tag = "Stuff";
			cube.AddComponent<MeshRenderer>();
			cube.AddComponent<Collider>();
			cube.AddComponent<CheckCube>();
			GameObject checkpoint = Make("Checkpoint" + i, checkPoints);
			checkpoint.AddComponent<Collider>();
			checkpoint.AddComponent<CheckpointTrigger>().id = i;
		}
		GameObject finish = Make("Finish", checkPoints);
		finish.AddComponent<Collider>();
		finish.AddComponent<FinishTrigger>().checkpoint = new bool[2];

		Paused paused = Make("Paused").AddComponent<Paused>();
		paused.pauseMenu = Make("PauseMenu", paused.gameObject, "Paused", false);
		Make("Continue", paused.pauseMenu, "Continue").AddComponent<Continue>();
		Make("RestartRace", paused.pauseMenu, "Restart").AddComponent<RestartRace>().missions = missions;
		Make("CancelRace", paused.pauseMenu, "Main Menu").AddComponent<CancelRace>().missions = missions;
		Make("Pause", null, "Pause").AddComponent<Continue>();
	}

	static void Quit ()
	{
		Make("AdsUnityStart").AddComponent<AdsUnityStart>();
	}

	public static void Boot ()
	{
		Application.LoadLevel("start");
		Frame();
		Frame();
	}

	// One frame of the player loop: Start for the new, Update for all that run, then the Invokes now due.
	public static void Frame ()
	{
		Time.deltaTime = frameTime * Time.timeScale;
		Time.time += Time.deltaTime;
		List<MonoBehaviour> behaviours = GameObject.all.SelectMany(go => go.GetComponents<MonoBehaviour>()).ToList();
		foreach(string message in new[]{"Start", "Update"}){
			foreach(MonoBehaviour b in behaviours){
				if(b && b.enabled && b.gameObject.activeInHierarchy && b.started == (message == "Update")){
					b.started = true;
					GameObject.Call(b, message);
				}
			}
		}
		foreach(var invoke in MonoBehaviour.invokes.Where(i => i.time <= Time.time).ToList()){
			MonoBehaviour.invokes.Remove(invoke);
			if(invoke.target){
				GameObject.Call(invoke.target, invoke.method);
			}
		}
	}

	static T OnScreen<T> (string name) where T : Behaviour
	{
		GameObject go = GameObject.Find(name);
		T part = go ? go.GetComponent<T>() : null;
		if(part && part.enabled){
			return part;
		}
		Console.WriteLine(name + " is not on screen");
		return null;
	}

	public static void Tap (string name)
	{
		GUIText text = OnScreen<GUIText>(name);
		if(text){
			Rect rect = text.GetScreenRect();
			Input.touches.Add(new Touch { position = new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0), phase = TouchPhase.Began });
			Frame();
			Input.touches.Clear();
		}
	}

	public static void Drive (string name)
	{
		Collider trigger = OnScreen<Collider>(name);
		if(trigger){
			trigger.gameObject.SendMessage("OnTriggerEnter", GameObject.FindGameObjectWithTag("CarCollider").GetComponent<Collider>());
			Frame();
		}
	}

	public static void Wait (float seconds)
	{
		for(float t = 0; t < seconds && !Application.quit; t += frameTime){
			Frame();
		}
	}

	public static void Show ()
	{
		foreach(GameObject go in GameObject.all){
			GUIText text = go.GetComponent<GUIText>();
			if(go.activeInHierarchy && text && text.enabled && text.text != ""){
				Console.WriteLine(go.name + ": " + text.text);
			}
		}
	}

	public static void Main ()
	{
		if(File.Exists("PlayerPrefs.txt")){
			foreach(string line in File.ReadAllLines("PlayerPrefs.txt")){
				string[] pair = line.Split('=', 2);
				PlayerPrefs.prefs[pair[0]] = pair[1];
			}
		}
		Boot();
		string command;
		while(!Application.quit && (command = Console.ReadLine()) != null){
			string[] words = command.Split(' ', 2);
			string arg = words.Length > 1 ? words[1] : "";
			switch(words[0]){
			case "tap": Tap(arg); break;
			case "drive": Drive(arg); break;
			case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds): Wait(seconds); break;
			case "show": Show(); break;
			default: Console.WriteLine("Commands: tap NAME, drive NAME, wait SECONDS, show"); break;
			}
		}
		File.WriteAllLines("PlayerPrefs.txt", PlayerPrefs.prefs.Select(p => p.Key + "=" + p.Value));
	}
}
