// The game's one scene, built from the real classes as the editor's scene holds them: the engine's
// part, since no scene file exists here.
using System.Collections.Generic;
using System.Reflection;
using TalroDor.VSRATE;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>
	/// Maps each name given to Make to its object; a later Make with the same name replaces the
	/// entry.
	/// </summary>
	static Dictionary<string, GameObject> objects;
	/// <summary>
	/// Roots are collected so that Build can activate them together once the whole tree is wired.
	/// </summary>
	static List<GameObject> roots;

	// An object of the scene by name, inactive ones too, else one made while the game runs.
	public static GameObject Find(string name)
	{
		GameObject found;
		// The map is checked first so inactive objects are found. A destroyed entry tests false,
		// and then the engine's search is used, which sees only active objects.
		return objects.TryGetValue(name, out found) && found ? found : GameObject.Find(name);
	}

	static GameObject Make(string name, GameObject parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		// Roots start inactive, so no Awake runs while Build is still setting fields, and children
		// inherit that inactivity through the hierarchy.
		if (parent == null)
		{
			go.SetActive(false);
			roots.Add(go);
		}
		else
		{
			go.transform.SetParent(parent.transform);
		}
		// Set after parenting, so x, y, z is a world position; e.g. Checkpoint01, under a holder
		// at the origin, lands at world z 40.
		go.transform.position = new Vector3(x, y, z);
		objects[name] = go;
		return go;
	}

	static T Add<T>(string name, GameObject parent) where T : Component
	{
		// Each component gets its own new object with that name.
		return Make(name, parent).AddComponent<T>();
	}

	static Button Button(string name, GameObject parent, System.Action onClick)
	{
		Button button = Add<Button>(name, parent);
		if (onClick != null)
		{
			button.onClick.AddListener(onClick);
		}
		return button;
	}

	/// <summary>
	/// One holder per mission with a SetCheckpointsIds component, plus count children spaced 20
	/// apart along z starting at 20; each child's checkpointIndex is its place in the list.
	/// </summary>
	static Transform[] Checkpoints(int mission, int count, float x)
	{
		GameObject holder = Make("Mission" + mission + "Checkpoints", null);
		holder.AddComponent<SetCheckpointsIds>();
		Transform[] checkpoints = new Transform[count];
		for (int i = 0; i < count; i++)
		{
			checkpoints[i] = Make("Checkpoint" + mission + i, holder, x, 0, 20 * (i + 1)).transform;
			checkpoints[i].gameObject.AddComponent<Checkpoint>().checkpointIndex = i;
		}
		return checkpoints;
	}

	public static void Build()
	{
		// Fresh collections on each call, so names from an earlier build are dropped.
		objects = new Dictionary<string, GameObject>();
		roots = new List<GameObject>();

		PlayerData data = Add<PlayerData>("PlayerData", null);
		// Sized 19, the same count as the player's cars made below.
		data.engineUpgrades = new int[19];
		data.breakUpgrades = new int[19];
		data.tireUpgrades = new int[19];
		data.loadSceneName = "Game";
		Add<GMHZ_Show>("Ads", null);

		GameController game = Add<GameController>("GameController", null);
		// These three controllers share the GameController's object, so they wake along with it.
		game.taskController = game.gameObject.AddComponent<TaskController>();
		game.missionManager = game.gameObject.AddComponent<MissionManager>();
		game.gameMenu = game.gameObject.AddComponent<GameMenuController>();

		game.pull = Add<MonoPull>("Pull", null);
		GameObject cars = Make("Cars", game.pull.gameObject);
		// The pool templates are inactive and their CarAI is disabled, so its Update, which needs
		// a waypoint container, does not run on them.
		foreach (string name in new[] { "CarTemplate", "BotCar" })
		{
			GameObject car = Make(name, cars);
			car.SetActive(false);
			car.AddComponent<CarAI>().enabled = false;
		}
		Make("HumanTemplate", Make("Humans", game.pull.gameObject)).SetActive(false);

		WaypointContainer waypoints = Add<WaypointContainer>("Waypoints", null);
		for (int i = 0; i < 4; i++)
		{
			// Four waypoints on a 50 by 50 square: i from 0 to 3 gives x 0, 50, 50, 0 and z 0, 0,
			// 50, 50.
			waypoints.waypoints.Add(Make("Waypoint" + i, waypoints.gameObject, i == 1 || i == 2 ? 50 : 0, 0, i >= 2 ? 50 : 0).transform);
		}
		game.botController = Add<BotController>("BotCars", null);
		game.botController.pullKey = "Cars";
		game.botController.count = 2;
		game.botControllerHumans = Add<BotController>("BotHumans", null);
		game.botControllerHumans.pullKey = "Humans";
		game.botControllerHumans.count = 1;
		// Both bot groups use the same waypoint container.
		game.botController.waypointContainer = game.botControllerHumans.waypointContainer = waypoints;

		game.zoneController = Add<ZoneBordersController>("Borders", null);
		game.zoneController.borders = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// Borders stand 100 apart on x, from 100 to 500.
			game.zoneController.borders[i] = Make("Border" + i, game.zoneController.gameObject, 100 * (i + 1), 0, 0);
		}

		game.player = Add<PlayerController>("Player", null);
		game.player.Cars = new GameObject[19];
		for (int i = 0; i < 19; i++)
		{
			GameObject car = Make("Car" + i, game.player.gameObject);
			// Each car is tagged Player and has a collider, plus a Rigidbody that is also handed
			// to KostilBody.
			car.tag = "Player";
			car.AddComponent<RCCCarControllerV2>();
			car.AddComponent<SphereCollider>();
			car.AddComponent<KostilBody>().SelfRigidbody = car.AddComponent<Rigidbody>();
			car.AddComponent<SetRigidbodyWeight>().weight = 1500;
			game.player.Cars[i] = car;
		}
		game.player.rescuePoint = Make("RescuePoint", null, 0, 1, -20).transform;
		game.player.rescuePoint.rotation = Quaternion.Euler(0, 90, 0);

		GameObject camera = Make("Camera", null, 0, 10, -10);
		camera.AddComponent<Camera>();
		game.carCamera = camera.AddComponent<RCCCarCamera>();
		camera.AddComponent<Screenshoter>();

		GameObject missionPoints = Make("MissionPoints", null);
		missionPoints.AddComponent<RandomizeMissionIds>();
		missionPoints.AddComponent<SuccesMissionIds>();
		Transform[] starts = new Transform[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject point = Make("MissionPoint" + i, missionPoints, 30 * i, 0, 10);
			point.AddComponent<GetMissionPoint>();
			Make("MapIcon" + i, point).AddComponent<GetMissionPointAtMap>();
			// starts[i] becomes mission i's start position below.
			starts[i] = point.transform;
		}

		// Mission 0 gets three checkpoints at x 0, and mission 1 gets two at x 30.
		Transform[] checkpoints0 = Checkpoints(0, 3, 0);
		Transform[] checkpoints1 = Checkpoints(1, 2, 30);
		GameObject obstacles = Make("Obstacles", null);
		obstacles.AddComponent<ResetObstacles>();
		Make("Cone", obstacles, 2, 0, 30).layer = LayerMask.NameToLayer("Street");

		Mission mission0 = new Mission();
		mission0.positionStart = starts[0];
		// The finish is the last checkpoint and progressToFinish equals the checkpoint count, so
		// TaskController ends the mission when the last one is entered in order.
		mission0.positionFinish = checkpoints0[2];
		mission0.checkpoints = checkpoints0[0].parent;
		mission0.progressToFinish = 3;
		mission0.objectsToActivate = new[] { obstacles };
		// The mission points hide while a mission runs and come back when it finishes; the
		// obstacles show for mission 0 only.
		mission0.objectsToDeactivateStart = new[] { missionPoints };
		mission0.objectsToActivateFinish = new[] { missionPoints };
		mission0.objectsToDeactivate = new[] { obstacles, mission0.checkpoints.gameObject };
		Mission mission1 = new Mission();
		mission1.positionStart = starts[1];
		mission1.positionFinish = checkpoints1[1];
		mission1.checkpoints = checkpoints1[0].parent;
		mission1.progressToFinish = 2;
		mission1.isNeedTimer = true;
		// Timed: TaskController fails mission 1 after 10 s of game time, i.e. 500 frames at time
		// scale 1, unless both checkpoints are reached first.
		mission1.timerDuration = 10;
		mission1.objectsToActivate = new GameObject[0];
		mission1.objectsToDeactivateStart = new[] { missionPoints };
		mission1.objectsToActivateFinish = new[] { missionPoints };
		mission1.objectsToDeactivate = new[] { mission1.checkpoints.gameObject };
		game.missionManager.missions = new[] { mission0, mission1 };

		// Water sits at y -5 and holds a LoseTrigger and a collider.
		Make("Water", null, 0, -5, 0).AddComponent<LoseTrigger>().gameObject.AddComponent<Collider>();

		UpgradesMenu menu = Add<UpgradesMenu>("UpgradesMenu", null);
		menu.garage = menu.gameObject.AddComponent<GarageMenu>();
		menu.goldText = Add<Text>("GoldText", menu.gameObject);
		menu.engineLevelText = Add<Text>("EngineLevelText", menu.gameObject);
		menu.breakLevelText = Add<Text>("BreakLevelText", menu.gameObject);
		menu.tireLevelText = Add<Text>("TireLevelText", menu.gameObject);
		menu.engineCostText = Add<Text>("EngineCostText", menu.gameObject);
		menu.breakCostText = Add<Text>("BreakCostText", menu.gameObject);
		menu.tireCostText = Add<Text>("TireCostText", menu.gameObject);
		menu.engineButton = Button("EngineButton", menu.gameObject, menu.OnEngineButtonClick);
		// Each upgrade button also gets UpdateText as a second listener, so one click invokes
		// both.
		menu.engineButton.onClick.AddListener(menu.UpdateText);
		menu.breakButton = Button("BreakButton", menu.gameObject, menu.OnBraekButtonClick);
		menu.breakButton.onClick.AddListener(menu.UpdateText);
		menu.tireButton = Button("TireButton", menu.gameObject, menu.OnTireButtonClick);
		menu.tireButton.onClick.AddListener(menu.UpdateText);
		// The earn button gets no handler here.
		menu.earnButton = Button("EarnButton", menu.gameObject, null);

		foreach (string steering in new[] { "Accelerometer", "Wheel", "Arrows" })
		{
			// Each closure keeps its own steering name; e.g. clicking Wheel calls SetSteeringType
			// with Wheel.
			string type = steering;
			Button(type, null, () => game.SetSteeringType(type));
		}

		Tutorial tutorial = Add<Tutorial>("Tutorial", null);
		tutorial.TutorialPanel = Make("TutorialPanel", tutorial.gameObject);
		tutorial.TutorialPanel.SetActive(false);
		Button("TutorialClose", tutorial.TutorialPanel, tutorial.OnCloseButtonClick);

		Loading loading = Add<Loading>("Loading", null);
		loading.loadingSlider = Add<Slider>("LoadingSlider", loading.gameObject);

		TextManager message = Add<TextManager>("Message", null);
		GameObject messageText = Make("MessageText", message.gameObject);
		messageText.AddComponent<Text>();
		messageText.SetActive(false);
		// textObject is a non-public field of TextManager, so it is set through reflection.
		typeof(TextManager).GetField("textObject", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(message, messageText);

		GameCheats cheats = Add<GameCheats>("Cheats", null);
		cheats.getGoldButton = Button("GetGold", cheats.gameObject, null);
		cheats.refillHealth = Button("RefillHealth", cheats.gameObject, null);
		cheats.clearAllData = Button("ClearAllData", cheats.gameObject, null);

		RateUsManager rateUs = Add<RateUsManager>("RateUs", null);
		rateUs.email = "feedback@example.com";
		rateUs.rateUsWindow = Make("RateUsWindow", rateUs.gameObject);
		rateUs.rateUsWindow.SetActive(false);
		rateUs.rateUsWindow.AddComponent<GraphicIgnoreRaycast>();
		StarsManager stars = Add<StarsManager>("Stars", rateUs.rateUsWindow);
		stars.stars = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// star copies i so that each star's click passes its own index, from 0 to 4.
			int star = i;
			stars.stars[i] = Button("Star" + i, stars.gameObject, () => stars.OnClicked(star)).gameObject;
			stars.stars[i].AddComponent<Image>();
		}
		ButtonRateUs rate = Add<ButtonRateUs>("RateButton", rateUs.rateUsWindow);
		// These buttons get their Button after the script, wired to the script's handler.
		rate.gameObject.AddComponent<Button>().onClick.AddListener(rate.OnClikedRateUs);
		ButtonSendEmail email = Add<ButtonSendEmail>("EmailButton", rateUs.rateUsWindow);
		email.gameObject.AddComponent<Button>().onClick.AddListener(email.OnClikedSendEmail);
		ButtonClose close = Add<ButtonClose>("CloseButton", rateUs.rateUsWindow);
		close.gameObject.AddComponent<Button>().onClick.AddListener(close.OnClickedClose);

		ButtonShowRatingWindows showRating = Add<ButtonShowRatingWindows>("ShowRating", null);
		showRating.text = showRating.gameObject.AddComponent<Text>();
		showRating.gameObject.AddComponent<Button>().onClick.AddListener(showRating.OnClicked);

		URLButton links = Add<URLButton>("Links", null);
		Button("FreeGames", links.gameObject, links.FreeGamesBtn);
		Button("RateUsLink", links.gameObject, links.RateUs);

		BoxSpawner boxes = Add<BoxSpawner>("Boxes", null);
		// The prefab is made directly rather than through Make, so it is an active root kept in
		// neither collection.
		boxes.prefab = new GameObject("Crate");
		boxes.parentSpawn = boxes.transform;
		boxes.countMax = 4;
		Add<ObjectLimiter>("Limiter", null).limitedScript = boxes;

		TerrainCollider terrain = Add<TerrainCollider>("Terrain", null);
		terrain.terrainData = new TerrainData();
		// Seven trees along x, at 0 through 6.
		terrain.terrainData.treeInstances = new TreeInstance[7];
		for (int i = 0; i < 7; i++)
		{
			terrain.terrainData.treeInstances[i].position = new Vector3(i, 0, 0);
		}
		terrain.gameObject.AddComponent<TerrainChange>();

		// Obstacles and the checkpoints wait for their mission.
		foreach (GameObject root in roots)
		{
			// Activating roots last runs Awake and OnEnable over the finished scene, root by root
			// in creation order; the Frame after that runs Start and then the first Update.
			root.SetActive(root != obstacles && root != mission0.checkpoints.gameObject && root != mission1.checkpoints.gameObject);
		}
		Engine.Frame();
	}
}
