// The start: does the engine's part for one scene that holds every script of src/. It builds the
// scene's objects in code, wires their Inspector fields, sends Awake, OnEnable, Start and Update, and
// delivers clicks, triggers and the passing of time, as given on the command line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
	/// <summary>
	/// Arguments with these names go to the ButtonActions of both AchievementScript and
	/// MediationAd.
	/// </summary>
	static readonly string[] Buttons = { "Envelop", "Close", "NoAdsBuy", "AllLevelsBuy", "AllPlayersBuy", "FreshCrewPack", "PowerLiftPack", "MediationAd" };

	public readonly List<GameObject> Objects = new List<GameObject>();
	/// <summary>
	/// Objects already sent Awake, OnEnable and Start; HashSet.Add returning false keeps each
	/// object from starting twice.
	/// </summary>
	readonly HashSet<GameObject> started = new HashSet<GameObject>();
	/// <summary>
	/// Set by the first frame, so later Run calls do not start the scene again.
	/// </summary>
	bool running;

	public Scene()
	{
		AchievementScript page = Add<AchievementScript>("AchievementScript");
		page.Achieved = new Sprite { name = "Achieved" };
		page.Pending = new Sprite { name = "Pending" };
		// Sets public fields Ach1 to Ach11 by reflection; a missing field makes GetField give null
		// and SetValue throw.
		for(int n = 1; n <= 11; n++)
		{
			GameObject ach = Add("Ach" + n);
			ach.AddComponent<Image>().sprite = page.Pending;
			typeof(AchievementScript).GetField("Ach" + n).SetValue(page, ach);
		}
		page.NoAdsPrice = Add<Text>("NoAdsPrice");
		page.AllLevelsPrice = Add<Text>("AllLevelsPrice");
		page.AllPlayersPrice = Add<Text>("AllPlayersPrice");
		page.FreshCrewPrice = Add<Text>("FreshCrewPrice");
		page.PowerLiftPrice = Add<Text>("PowerLiftPrice");
		page.NoAdsBuy = Add("NoAdsBuy");
		page.UnLockAllLevelsBuy = Add("UnLockAllLevelsBuy");
		// Objects added inactive get no Awake or Start until they are first seen active in a
		// frame.
		page.AchievementPage = Add("AchievementPage", false);
		page.AlertIcon = Add("AlertIcon", false);
		page.TaskObj = Add("TaskObj");

		ActivateTruck zone = Add<ActivateTruck>("TruckZone");
		// While the truck is off, Run sends trigger entries to the zone; once it is on, they go to
		// the truck and its CountForTruckHit.
		zone.Truck = Add("Truck", false);
		zone.Truck.AddComponent<CountForTruckHit>();
		zone.HealthOfTheTruck = Add("HealthOfTheTruck", false);
		zone.HealthOfTheTruck.AddComponent<Image>();
		ObjectsHealthReducer truckBar = zone.HealthOfTheTruck.AddComponent<ObjectsHealthReducer>();
		// With 10 as starting health, LevelTests expect two hits to leave the bar's fill at 0.8.
		truckBar.StartingHealth = 10;
		truckBar.HealthBg = zone.HealthOfTheTruck;

		ActivatingProps props = Add<ActivatingProps>("ActivatingProps");
		props.Weapons = Props("Weapon");
		props.Hats = Props("Hat");
		props.SunGlasses = Props("Glasses");
		props.Masks = Props("Mask");

		Add<Rigidbody>("ThrownObject").gameObject.AddComponent<AddForce>();
		Add<EnemyController>("Enemy").HealthOfTheEnemy = 100;
		EnemyHealthReducer enemyBar = Add<EnemyHealthReducer>("EnemyHealth");
		enemyBar.gameObject.AddComponent<Image>();
		enemyBar.EnemyHealth = enemyBar.gameObject;
		enemyBar.EnemyObj = Find("Enemy");

		Add<gameConfigs>("gameConfigs");
		Add<GSConfig>("GSConfig");
		Add<InAppPurchaseManager>("InAppPurchaseManager");
		Add<MediationAd>("MediationAd");
		Add<InitializeVideoAd>("InitializeVideoAd");
	}

	GameObject Add(string name, bool active = true)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.SetActive(active);
		Objects.Add(gameObject);
		return gameObject;
	}

	T Add<T>(string name) where T : Component, new()
	{
		return Add(name).AddComponent<T>();
	}

	GameObject[] Props(string name)
	{
		return Enumerable.Range(1, 3).Select(n => Add(name + n, false)).ToArray();
	}

	public GameObject Find(string name)
	{
		return Objects.First(o => o.name == name);
	}

	public T Get<T>(string name) where T : Component
	{
		return Find(name).GetComponent<T>();
	}

	// One frame: due invokes, Awake, OnEnable and Start to objects active for the first time, then Update.
	void Frame()
	{
		// Due repeating invokes run before any message of the frame.
		foreach(GameObject o in Objects)
			foreach(MonoBehaviour behaviour in o.GetComponents<MonoBehaviour>())
				behaviour.RunDueInvokes();
		// Inactive objects are not recorded and start in a later frame; ToList fixes the set
		// first, so an object that Awake turns on waits a frame.
		List<GameObject> fresh = Objects.Where(o => o.activeSelf && started.Add(o)).ToList();
		foreach(GameObject o in fresh)
		{
			o.SendMessage("Awake");
			o.SendMessage("OnEnable");
		}
		// Start runs only after every fresh object has had Awake, so statics set in Awake, such as
		// gameConfigs.mee, are in place for any Start.
		fresh.ForEach(o => o.SendMessage("Start"));
		Objects.ForEach(o => o.SendMessage("Update"));
	}

	public void Run(params string[] args)
	{
		foreach(string arg in args)
		{
			// An argument with '=' after its first character sets a PlayerPref: UnLockedLevels=11
			// stores the int 11, SKU_10_ID_PLACEHOLDER=0.99 stores the string "0.99".
			int split = arg.IndexOf('=');
			if(split > 0)
			{
				string key = arg.Substring(0, split), value = arg.Substring(split + 1);
				if(int.TryParse(value, out int number))
					PlayerPrefs.SetInt(key, number);
				else
					PlayerPrefs.SetString(key, value);
				continue;
			}
			// The first command starts the scene, so every active object has had Awake and Start
			// before the command acts.
			Start();
			if(Buttons.Contains(arg))
			{
				Get<AchievementScript>("AchievementScript").ButtonActions(arg);
				Get<MediationAd>("MediationAd").ButtonActions(arg);
			}
			else if(typeof(GSConfig).GetMethod(arg, BindingFlags.Public | BindingFlags.Static) is MethodInfo menuCall)
				menuCall.Invoke(null, null);
			else if(arg.StartsWith("enter:"))
			{
				// The collider's object takes the name after enter:, such as Player or Ball; it is
				// not in Objects, so it gets no frames.
				Collider collider = new GameObject(arg.Substring(6)).AddComponent<Collider>();
				GameObject truck = Find("Truck");
				(truck.activeSelf ? truck : Find("TruckZone")).SendMessage("OnTriggerEnter", collider);
			}
			else if(arg.StartsWith("enemy:"))
				Get<EnemyController>("Enemy").HealthOfTheEnemy = float.Parse(arg.Substring(6), CultureInfo.InvariantCulture);
			else if(arg.StartsWith("wait:"))
				for(int second = int.Parse(arg.Substring(5)); second > 0; second--)
				{
					// Real sleeping lets the wall-clock due times of InvokeRepeating pass; wait:2
					// gives two frames, plus the one after each command.
					Thread.Sleep(1000);
					Frame();
				}
			else
				throw new ArgumentException("unknown argument: " + arg);
			Frame();
		}
		// With no commands, for example Run() or only prefs, this still runs the first frame.
		Start();
	}

	void Start()
	{
		if(!running)
		{
			running = true;
			Frame();
		}
	}

	public void Print()
	{
		foreach(GameObject o in Objects)
		{
			string line = o.name + (o.activeSelf ? " on" : " off");
			Image image = o.GetComponent<Image>();
			if(image)
				line += " sprite=" + (image.sprite ? image.sprite.name : "none") + " fill=" + image.fillAmount.ToString("0.###", CultureInfo.InvariantCulture);
			Text text = o.GetComponent<Text>();
			if(text)
				line += " text=" + text.text;
			Rigidbody body = o.GetComponent<Rigidbody>();
			if(body)
				line += " push=" + body.pushedBy + " " + body.pushedMode;
			Console.WriteLine(line);
		}
		// GetString with a null default gives null for an int entry, which then prints through
		// GetInt.
		foreach(string key in PlayerPrefs.Keys.OrderBy(k => k))
			Console.WriteLine("PlayerPrefs " + key + " = " + (PlayerPrefs.GetString(key, null) ?? PlayerPrefs.GetInt(key).ToString()));
	}

	static void Main(string[] args)
	{
		Scene scene = new Scene();
		scene.Run(args);
		scene.Print();
	}
}
