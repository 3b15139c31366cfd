/*
 * Builds one scene out of the src components on the stub engine, plays 40 frames of 0.1 seconds
 * while feeding in clicks, touches, keys and messages on set frames, and then logs the state the
 * player would see. Each GameObject joins Engine.scene when it is constructed. Engine.PlayFrame
 * starts new MonoBehaviours, sends FixedUpdate, Update, LateUpdate and OnGUI, steps coroutines and
 * then carries out destroys, so input set before a frame is what that frame's updates read. The
 * loot templates and the crate are prefabs held outside the scene, so only their clones are ever
 * found.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Does the engine's part for one scene: lays it out as a designer sets it in the Inspector,
// plays frames, does what a player does and prints what the player would see.
static class Program {

	/// <summary>
	/// Each call makes its own object, so no two components made here share one; the default tag is
	/// the one a new GameObject already has.
	/// </summary>
	static T Add<T> (string name, string tag = "Untagged") where T : Component, new() {
		return new GameObject(name) { tag = tag }.AddComponent<T>();
	}

	/// <summary>
	/// Prefab leaves this template out of Engine.scene, so it is never updated or found;
	/// Instantiate copies its tag, so the spawned clones, and only they, turn up in the search for
	/// loot at the end.
	/// </summary>
	static GameObject Loot (string name) {
		GameObject prefab = Engine.Prefab(name);
		prefab.tag = "loot";
		return prefab;
	}

	/// <summary>
	/// Lays a button out as LevelTests does: a label child holding the level name, three Star
	/// children and a Lock, which is also parented here. With LevelToLoad set to Level, the tests
	/// see level 1 ask for the scene Level1.
	/// </summary>
	static LevelLockControl LevelButton (string level, LevelSelection manager) {
		LevelLockControl button = Add<LevelLockControl>("Level button " + level);
		button.gameObject.AddComponent<Button>();
		Text label = Add<Text>("Text");
		label.text = level;
		label.transform.SetParent(button.transform);
		for(int i = 0; i < 3; i++)
			new GameObject("Star").transform.SetParent(button.transform);
		button.Lock = new GameObject("Lock");
		button.Lock.transform.SetParent(button.transform);
		button.LevelToLoad = "Level";
		button.LevelManager = manager;
		return button;
	}

	static string Faces (Component component) {
		// Turns the local forward axis by the world rotation, so a turn of 90 degrees about Y
		// gives about (1, 0, 0).
		return component.transform.TransformDirection(Vector3.forward).ToString();
	}

	static void Main () {
		// PlayFrame adds deltaTime to Time.time at its start, so the 40 frames below bring
		// Time.time to 4 seconds.
		Time.deltaTime = 0.1f;
		// Camera.main looks up the object tagged MainCamera, so this tag is what makes the camera
		// findable.
		Camera camera = Add<Camera>("Main Camera", "MainCamera");
		camera.transform.position = new Vector3(0, 2, -10);

		// Each switch takes its tag as its name as well; the end finds each one by tag and reads
		// its renderer colour, which is why each gets a MeshRenderer.
		string[] switchTags = { "carswitchnormal", "carswitchtruck", "carswitchmini", "gravityswitch" };
		foreach(string tag in switchTags) {
			CarSwitchHandler carSwitch = Add<CarSwitchHandler>(tag, tag);
			carSwitch.gameObject.AddComponent<MeshRenderer>();
			carSwitch.NormalSwitchColor = new Color(0, 0, 1);
			carSwitch.MonsterSwitchColor = new Color(1, 0, 0);
			carSwitch.MiniSwitchColor = new Color(0, 1, 0);
			carSwitch.GravitySwitchColor = new Color(1, 0, 1);
		}

		Animator catapult = Add<Animator>("Catapult");
		catapult.gameObject.AddComponent<CatapultControl>().animator = catapult;
		catapult.SetBool("Do", true);
		catapult.Play("up");

		Transform wheel = new GameObject("Wheel").transform;
		CountRotations counter = Add<CountRotations>("Rotation counter");
		counter.obj = wheel;
		counter.Init();

		DEMO_lootGenerator demo = Add<DEMO_lootGenerator>("DEMO loot generator");
		demo.dollarBills3D = new[] { Loot("Dollar bills") };
		demo.goldCoins3D = new[] { Loot("Gold coins"), Loot("Gold coin stack") };
		new GameObject("Mount left") { tag = "mount" }.transform.position = new Vector3(-2, 0, 3);
		new GameObject("Mount right") { tag = "mount" }.transform.position = new Vector3(2, 0, 3);
		DEMO_optionButton[] options = new DEMO_optionButton[2];
		for(int i = 0; i < 2; i++) {
			options[i] = Add<DEMO_optionButton>(i == 0 ? "Option dollar bills" : "Option gold coins");
			options[i].gameObject.AddComponent<MeshRenderer>();
			options[i].target = demo;
			options[i].overState = new Color(1, 1, 0);
			options[i].clickState = new Color(0, 1, 0);
		}
		options[0].activeAtStartUp = true;
		options[1].objectList = DEMO_optionButton.ObjectList.goldCoins3D;

		ParticleSystem sparks = Add<ParticleSystem>("Sparks");
		sparks.gameObject.AddComponent<DestroyParticleSystem>();

		LerpTransform platform = Add<LerpTransform>("Lerp platform");
		platform.EndTransform = new GameObject("Platform end").transform;
		platform.EndTransform.position = new Vector3(0, 4, 0);
		platform.LerpSpeed = 5;
		platform.lerp = true;

		// These are the values with which LevelTests sees level 1 unlocked with its first two
		// stars shown.
		PlayerPrefs.SetInt("3", 1);
		PlayerPrefs.SetString("stars3", "2");
		LevelSelection levels = Add<LevelSelection>("Level selection");
		LevelLockControl[] levelButtons = { LevelButton("1", levels), LevelButton("2", levels) };

		LookAtCamera sign = Add<LookAtCamera>("Sign");
		sign.transform.position = new Vector3(5, 2, -10);
		sign.alwaysLookAt = true;

		GameObject crate = Engine.Prefab("Crate");
		// Instantiate gives each clone its own copy of every component except the Transform, so a
		// spawned crate has its own Rigidbody and velocity.
		crate.AddComponent<Rigidbody>();
		LootGenerator generator = Add<LootGenerator>("Loot generator");
		generator.lootObjects = new[] { crate };
		// AddRelativeForce turns the force by the body's rotation, so on a body turned 90 degrees
		// about Y a force of (0, 3, 1) becomes (1, 3, 0).
		generator.transform.rotation = Quaternion.Euler(0, 90, 0);
		generator.addSpawnForce = true;
		generator.spawnForceMin = new Vector3(0, 2, 0);
		generator.spawnForceMax = new Vector3(0, 5, 1);

		LootManager lootManager = Add<LootManager>("Loot manager");
		lootManager.moneyTextColour = new Color(1, 0.8f, 0);
		lootManager.hpTextColour = new Color(1, 0, 0);
		lootManager.ammoTextColour = new Color(0.5f, 0.5f, 0.5f);
		lootManager.xpTextColour = new Color(0, 0.5f, 1);
		string[] labels = { "TEXT money", "TEXT hp", "TEXT ammo", "TEXT xp" };
		// The end looks these four text objects up by name and reads their text and renderer
		// colour.
		foreach(string label in labels)
			Add<TextMesh>(label).gameObject.AddComponent<MeshRenderer>();

		QualatraWindowsPhoneAdapter windowsAds = Add<QualatraWindowsPhoneAdapter>("Windows ads");
		windowsAds.test = true;
		windowsAds.DebugOn = true;
		windowsAds.displayAdsEvent += arg => Debug.Log("Windows side: display banner");
		windowsAds.hideAdsEvent += arg => Debug.Log("Windows side: hide banner");
		windowsAds.changeAlignementEvent += arg => Debug.Log("Windows side: align banner " + windowsAds.alignement);
		windowsAds.resizeAdsEvent += arg => Debug.Log("Windows side: resize banner " + windowsAds.width + "x" + windowsAds.height);

		Add<SpinAndBounce>("Spinning gimmick").spinRate = 100;
		StuntTextTranslate stuntText = Add<StuntTextTranslate>("Stunt text");
		stuntText.smooth = stuntText.translate = true;
		stuntText.speed = 1;
		Add<QualatraVideoAds>("QualatraVideoAds");
		Add<example>("Video ad buttons");

		// What the player does, frame by frame.
		for(int frame = 1; frame <= 40; frame++) {
			// The wheel turns before each frame plays: 40 frames of 20 degrees make 800 degrees
			// about Y, which is two whole turns and 80 degrees more.
			wheel.Rotate(0, 20, 0);
			switch(frame) {
			case 2:
				// SendMessage calls the named method, public or not, on each component of the
				// object and skips any component without that method.
				options[1].gameObject.SendMessage("OnMouseDown");
				options[0].gameObject.SendMessage("OnMouseEnter");
				break;
			case 3:
				demo.gameObject.SendMessage("OnMouseDown");
				generator.gameObject.SendMessage("OnMouseDown");
				LootManager.IncreaseLoot(LootType.Money, 250);
				LootManager.IncreaseLoot(LootType.Health, 30);
				LootManager.IncreaseLoot(LootType.Ammo, 12);
				LootManager.IncreaseLoot(LootType.Experience, 5);
				break;
			case 4:
				levelButtons[1].StartLevel();
				levelButtons[0].StartLevel();
				// GUI.Button is true only for labels in GUI.clicked, and PlayFrame empties that
				// set at its end, so each click lasts for one frame's OnGUI.
				GUI.clicked.Add("SHOW VIDEO ADS");
				break;
			case 5:
				GUI.clicked.Add("SHOW VIDEO ADS when Time is arrived");
				windowsAds.ShowAd();
				Debug.Log("Windows ad: " + windowsAds.CheckAd());
				// AdTests sees CheckAd keep its answer until a frame has played after
				// ErrorReceived is set, so an error can show only in frame 6's log.
				windowsAds.ErrorReceived = "No ad available";
				break;
			case 6:
				Debug.Log("Windows ad: " + windowsAds.CheckAd());
				windowsAds.RemoveAd();
				// Touches stay as set until the host changes them: two stand through frame 6 and
				// three through frame 7. In AdTests, test mode shows the banner at two touches and
				// hides it at three.
				Input.touches = new Touch[2];
				break;
			case 7:
				Input.touches = new Touch[3];
				break;
			case 8:
				Input.touches = new Touch[0];
				// Keys are held for frame 8 only, because frame 9 clears them before it plays.
				Input.keysHeld.Add(KeyCode.RightArrow);
				Input.keysHeld.Add(KeyCode.W);
				sparks.Stop();
				break;
			case 9:
				Input.keysHeld.Clear();
				break;
			}
			Engine.PlayFrame();
		}

		Debug.Log("== What the player sees");
		foreach(string label in labels)
			Debug.Log(label + ": " + GameObject.Find(label).GetComponent<TextMesh>().text + " in " + GameObject.Find(label).GetComponent<Renderer>().material.color);
		foreach(string tag in switchTags)
			Debug.Log(tag + " colour: " + GameObject.FindGameObjectWithTag(tag).GetComponent<Renderer>().material.color);
		foreach(LevelLockControl button in levelButtons) {
			int stars = 0;
			// Enumerating a Transform walks a copy of its children; the label and the lock are
			// passed over by name, and only active Star children are counted.
			foreach(Transform child in button.transform)
				if(child.name == "Star" && child.gameObject.activeSelf)
					stars++;
			Debug.Log(button.name + ": " + stars + " stars, lock shown " + button.Lock.activeSelf + ", interactable " + button.GetComponent<Button>().interactable);
		}
		Debug.Log("Scene asked for last: " + SceneManager.loadedScene);
		Debug.Log("Catapult Do: " + catapult.GetBool("Do"));
		Debug.Log("Wheel turns counted: " + counter.nrOfRotationsY);
		foreach(DEMO_optionButton option in options)
			Debug.Log(option.name + ": offset " + option.GetComponent<Renderer>().material.mainTextureOffset + ", colour " + option.GetComponent<Renderer>().material.color);
		// The cast uses Object's conversion to bool, which is false both for null and for a
		// destroyed object.
		Debug.Log("Sparks still there: " + (bool)GameObject.Find("Sparks"));
		Debug.Log("Lerp platform at " + platform.transform.position);
		Debug.Log("Sign faces " + Faces(sign));
		GameObject gimmick = GameObject.Find("Spinning gimmick");
		Debug.Log("Spinning gimmick at " + gimmick.transform.position + ", faces " + Faces(gimmick.transform));
		Debug.Log("Stunt text at " + stuntText.transform.position + ", faces " + Faces(stuntText));
		foreach(GameObject loot in GameObject.FindGameObjectsWithTag("loot"))
			Debug.Log("Loot spawned: " + loot.name + " at " + loot.transform.position);
		// Instantiate names each copy after its source with (Clone) added.
		Rigidbody spawnedCrate = GameObject.Find("Crate(Clone)").GetComponent<Rigidbody>();
		Debug.Log("Loot spawned: Crate(Clone) at " + spawnedCrate.transform.position + " with velocity " + spawnedCrate.velocity);
	}
}
