// The host's part, as the engine would play it: builds in code the objects each scene needs
// (Unity's scenes are not written), attaches the game's scripts, hands in their references, and
// runs frames through the engine stand-in, building each scene the game loads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes {
	public const float Frame = 1 / 30f;

	static string built;
	static readonly List<Collider> triggers = new List<Collider>();
	static readonly HashSet<Collider> inside = new HashSet<Collider>();

	/// <summary>Loads the scene by name and builds it.</summary>
	public static void Load(string name) {
		Application.LoadLevel(name);
		Build();
	}

	/// <summary>Runs frames for the given seconds, building each scene the game loads on the way.</summary>
	public static void Run(float seconds) {
		for (int i = 0; i < Frames(seconds); i++) {
			Host.RunFrame(Frame);
			if (Application.loadedLevelName != built)
				Build();
		}
	}

	/// <summary>
	/// Drives the bus in a straight line over the given seconds, sending OnTriggerEnter and
	/// OnTriggerExit to the triggers it crosses, as the physics would.
	/// </summary>
	public static void Drive(GameObject bus, Vector3 to, float seconds) {
		Vector3 from = bus.transform.position;
		for (int i = 1, n = Frames(seconds); i <= n; i++) {
			bus.transform.position = Vector3.Lerp(from, to, (float)i / n);
			foreach (Collider trigger in triggers) {
				Vector3 p = bus.transform.position, c = trigger.bounds.center, s = trigger.bounds.size;
				bool isIn = Math.Abs(p.x - c.x) <= s.x / 2 && Math.Abs(p.y - c.y) <= s.y / 2 && Math.Abs(p.z - c.z) <= s.z / 2;
				if (isIn ? inside.Add(trigger) : inside.Remove(trigger))
					trigger.gameObject.SendMessage(isIn ? "OnTriggerEnter" : "OnTriggerExit", bus.GetComponent<Collider>());
			}
			Host.RunFrame(Frame);
		}
	}

	/// <summary>A tap where the texture is drawn, given to the next frame, which it runs.</summary>
	public static void Tap(GUITexture texture) {
		Rect r = texture.GetScreenRect();
		Input.mousePosition = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		Input.PressMouseButton(0);
		Host.RunFrame(Frame);
	}

	static int Frames(float seconds) { return Math.Max(1, (int)Math.Round(seconds / Frame)); }

	static void Build() {
		Host.ClearScene();
		built = Application.loadedLevelName;
		if (built == "MenuManager")
			BuildMenu();
		else if (built == "Loading")
			new GameObject("Loading").AddComponent<Loading>();
		else if (built == "GamePlay")
			BuildGamePlay();
	}

	/// <summary>The objects every scene of the current name holds: the game's settings and its sounds.</summary>
	static void Common() {
		built = Application.loadedLevelName;
		new GameObject("gameConfigs").AddComponent<gameConfigs>();
		Sounds sounds = new GameObject("Sounds").AddComponent<Sounds>();
		sounds.button = Child(sounds.gameObject, "button", Vector3.zero);
		sounds.button.AddComponent<AudioSource>();
	}

	static GameObject Child(GameObject parent, string name, Vector3 position) {
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		child.transform.position = position;
		return child;
	}

	static Collider Box(GameObject owner, Vector3 center, Vector3 size, bool isTrigger) {
		Collider box = owner.AddComponent<Collider>();
		box.bounds = new Bounds(center, size);
		box.isTrigger = isTrigger;
		if (isTrigger)
			triggers.Add(box);
		return box;
	}

	public static Menu BuildMenu() {
		Common();
		new GameObject("RewardedVideo").AddComponent<GoogleMobileAdsDemoScript>();
		Menu menu = new GameObject("Menu").AddComponent<Menu>();
		for (int i = 1; i <= 30; i++)
			new GameObject(i.ToString()).AddComponent<SpriteButton>();
		return menu;
	}

	/// <summary>
	/// The gameplay scene for the level and bus in PlayerPrefs: the camera, 30 levels with their
	/// start points, the selected level's parking triggers, camera locations and signal crossing,
	/// the free-ride point, ten buses, the ground and four skyboxes.
	/// </summary>
	public static SmoothFollow BuildGamePlay() {
		Common();
		triggers.Clear();
		inside.Clear();
		GameObject cam = new GameObject("Main Camera");
		cam.AddComponent<Camera>();
		SmoothFollow follow = cam.AddComponent<SmoothFollow>();
		CamManager manager = cam.AddComponent<CamManager>();
		cam.AddComponent<MouseOrbit>();

		follow.Levels = new GameObject[30];
		follow.busPos = new GameObject[30];
		for (int i = 0; i < 30; i++) {
			follow.Levels[i] = new GameObject("Level" + (i + 1));
			follow.Levels[i].SetActive(false);
			follow.busPos[i] = Child(follow.Levels[i], "BusPosition", new Vector3(i * 10, 0.7f, 0));
		}
		GameObject level = follow.Levels[PlayerPrefs.GetInt("SelectLevel")];
		float x = follow.busPos[PlayerPrefs.GetInt("SelectLevel")].transform.position.x;
		float[] parkingZ = { 100, 104, 200, 204 };
		for (int i = 1; i <= 4; i++) {
			GameObject trigger = Child(level, "Trigger" + i, new Vector3(x, 1, parkingZ[i - 1]));
			Box(trigger, trigger.transform.position, new Vector3(6, 4, 14), true);
			if (i % 2 == 1)
				trigger.AddComponent<ParkingTrigger>();
			else
				trigger.AddComponent<ParkingTrigger2>();
		}
		for (int i = 1; i <= 5; i++)
			Child(level, "CamLocation" + i, new Vector3(x + 20, 5 + i, 50 + 50 * i)).transform.rotation = Quaternion.Euler(20, -90, 0);

		GameObject signal = Child(level, "Signal", new Vector3(x, 1, 50));
		Box(signal, signal.transform.position, new Vector3(10, 4, 4), true);
		SignalOn lights = signal.AddComponent<SignalOn>();
		lights.redLight_1 = Child(signal, "RedLight1", Vector3.zero);
		lights.redLight_2 = Child(signal, "RedLight2", Vector3.zero);
		lights.greenLight_1 = Child(signal, "GreenLight1", Vector3.zero);
		lights.greenLight_2 = Child(signal, "GreenLight2", Vector3.zero);
		lights.greenLight_3 = Child(signal, "GreenLight3", Vector3.zero);
		lights.greenLight_4 = Child(signal, "GreenLight4", Vector3.zero);
		lights.colliders = Child(signal, "Blockers", Vector3.zero);
		lights.disableAll = new[] { Child(level, "CrossingCar1", new Vector3(x + 8, 0.7f, 50)), Child(level, "CrossingCar2", new Vector3(x - 8, 0.7f, 50)) };

		follow.freeRide = new GameObject("FreeRide");
		follow.freeRide.transform.position = new Vector3(0, 0.7f, -500);
		follow.skyBox = new[] { new Material(), new Material(), new Material(), new Material() };

		follow.buses = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			GameObject bus = follow.buses[i] = new GameObject("Bus" + (i + 1));
			bus.tag = "Player";
			bus.AddComponent<Rigidbody>();
			bus.AddComponent<Collider>();
			AntiRollBar antiRoll = bus.AddComponent<AntiRollBar>();
			for (int w = 0; w < 4; w++) {
				Vector3 at = new Vector3(w % 2 == 0 ? -1.2f : 1.2f, 0, w < 2 ? 3 : -3);
				WheelCollider wheel = Child(bus, "WheelCollider" + w, at).AddComponent<WheelCollider>();
				Child(bus, "Wheel" + w, at).AddComponent<NewWheelPosition>().WheelCol = wheel;
				if (w == 0)
					antiRoll.WheelL = wheel;
				if (w == 1)
					antiRoll.WheelR = wheel;
			}
		}
		manager.target = follow.buses[PlayerPrefs.GetInt("SelectBus")];
		Box(new GameObject("Ground"), new Vector3(0, -0.5f, 0), new Vector3(10000, 1, 10000), false);
		return follow;
	}

	/// <summary>
	/// An object with the screen script T and, under it, a child for each of T's public GUITexture
	/// and GUIText fields, handed in as the scene would: insets of 128x64 laid out for 1280x800.
	/// </summary>
	public static T BuildScreen<T>() where T : MonoBehaviour, new() {
		GameObject root = new GameObject(typeof(T).Name);
		T screen = root.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(GUITexture)) {
				GUITexture texture = Child(root, f.Name, Vector3.zero).AddComponent<GUITexture>();
				texture.pixelInset = new Rect(0, 0, 128, 64);
				texture.transform.localScale = Vector3.zero;
				f.SetValue(screen, texture);
			} else if (f.FieldType == typeof(GUIText))
				f.SetValue(screen, Child(root, f.Name, Vector3.zero).AddComponent<GUIText>());
		return screen;
	}

	/// <summary>
	/// The level-complete page that replaces the finished level: the board with its buttons,
	/// texts, stars (full-screen and clear until they stamp in) and effects, the ads and share
	/// managers.
	/// </summary>
	public static LevelComplete BuildLevelComplete() {
		Host.ClearScene();
		Common();
		new GameObject("AdsManager").AddComponent<AdsManager>();
		new GameObject("FBMainMenu").AddComponent<FBMainMenu>();
		LevelComplete page = BuildScreen<LevelComplete>();
		page.gameObject.AddComponent<AudioSource>();
		page.retry.transform.position = new Vector3(0.26f, 0.115f, 5);
		page.Rate_yes.transform.position = page.ShareYes.transform.position = new Vector3(0.35f, 0.3f, 5);
		page.Rate_no.transform.position = page.ShareNo.transform.position = new Vector3(0.55f, 0.3f, 5);
		foreach (GUITexture star in new[] { page.star_1, page.star_2, page.star_3 }) {
			star.transform.localScale = Vector3.one;
			star.color.a = 0;
		}
		page.newCam = new GameObject("Camera").AddComponent<Camera>();
		page.particleEffect1 = new GameObject("ParticleEffect");
		page.fireParticle_1 = new[] { new GameObject("Fire1a"), new GameObject("Fire1b") };
		page.fireParticle_2 = new[] { new GameObject("Fire2a"), new GameObject("Fire2b") };
		page.fireParticle_3 = new[] { new GameObject("Fire3a"), new GameObject("Fire3b") };
		page.fireParticle_4 = new[] { new GameObject("StarEffect_Sree"), new GameObject("Sparkle") };
		foreach (GameObject fire in new[] { page.fireParticle_1, page.fireParticle_2, page.fireParticle_3 }.SelectMany(f => f))
			fire.SetActive(false);
		page.fireSound = new GameObject("FireSound");
		page.fireSound.AddComponent<AudioSource>();
		return page;
	}
}
