// The host's part of the engine: it builds the scenes in code, runs the frames and hands on the
// player's input, one command a line on standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// A reply holds the show line, if any, and then one status line.
/// </summary>
public static class Program {
	/// <summary>
	/// The verbs Command accepts. Anything else, an empty line included, is answered as an unknown
	/// command before any object is looked up.
	/// </summary>
	private static readonly string[] commands = { "tap", "click", "key", "hit", "move", "wait", "show", "send" };
	// The inspector's wiring where a field and the object it names differ.
	private static readonly Dictionary<string, string> objectFor = new Dictionary<string, string> {
		["myCoinsT"] = "coinsTotal", ["myHowToPlane"] = "howToPlay", ["myTransform"] = "player"
	};

	/// <summary>
	/// Begin loads the menu first. Then each input line gets one reply, and the loop ends when
	/// ReadLine returns null at the end of input.
	/// </summary>
	public static void Main() {
		Begin();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Console.WriteLine(Command(line));
		}
	}

	// The first scene is the menu.
	public static void Begin() {
		Engine.Clear();
		// Set before the first Step, which calls it whenever a level is pending.
		Engine.loader = Build;
		Application.LoadLevel("menu");
		// LoadLevel only records the name. This step clears the still-empty scene and calls Build
		// with menu; the next step gives the new behaviours their Start.
		Engine.Step(0);
		Engine.Step(0);
	}

	public static string Command(string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || !commands.Contains(w[0])) {
			return "unknown command: " + line;
		}
		// Find searches only the scene and takes the first match by name, so prefabs are never
		// found and a clone must be named with its (Clone) suffix.
		GameObject a = GameObject.Find(w.Length > 1 ? w[1] : "");
		GameObject b = GameObject.Find(w.Length > 2 ? w[2] : "");
		if ((!a && w[0] != "key" && w[0] != "wait") || (!b && w[0] == "hit")) {
			return "unknown name: " + line;
		}
		string shown = "";
		switch (w[0]) {
			case "tap":
				// This runs two frames: one sees a single Began touch, the next a single Ended
				// touch. With the camera at the origin, myNextBtn at (23.3, -38.6, 86) maps to
				// screen (86, -38.6, 23.3), and the Vector2 touch keeps (86, -38.6).
				foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended }) {
					Input.touches.Add(new Touch { position = Camera.main.WorldToScreenPoint(a.transform.position), phase = phase });
					Engine.Step(0);
					Input.touches.Clear();
				}
				break;
			case "click":
				// Set first so handlers that read the mouse see the object's screen point; the two
				// messages skip any hit test.
				Input.mousePosition = Camera.main.WorldToScreenPoint(a.transform.position);
				a.SendMessage("OnMouseDown");
				a.SendMessage("OnMouseUp");
				Engine.Step(0);
				break;
			case "key":
				if (!Enum.TryParse(w[1], out KeyCode key)) {
					return "unknown key: " + line;
				}
				Input.keys.Add(key);
				Engine.Step(0);
				Input.keys.Clear();
				break;
			case "hit":
				// The contact the physics would report, to each with the other.
				foreach (string message in new[] { "OnCollisionEnter", "OnCollisionExit", "OnTriggerEnter" }) {
					// Destroy waits for the end of the frame, so both objects receive all three
					// messages in order even if an earlier message destroys either one; the
					// removal shows only after the closing step.
					a.SendMessage(message, message == "OnTriggerEnter" ? b.collider : new Collision { gameObject = b });
					b.SendMessage(message, message == "OnTriggerEnter" ? a.collider : new Collision { gameObject = a });
				}
				break;
			case "move":
				a.transform.position = new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]));
				break;
			case "wait":
				// One step of 0.1 s per tenth of a second, rounded: wait 10.1 runs 101 steps, and
				// wait 0 runs none, leaving only the closing frame.
				for (int i = 0; i < Math.Round(float.Parse(w[1]) * 10); i++) {
					Engine.Step(0.1f);
				}
				break;
			case "show":
				shown = $"{a.name} at {a.transform.position} visible {a.renderer?.enabled} offset {a.renderer?.material.GetTextureOffset("_MainTex")}" +
					$" velocity {a.rigidbody?.velocity} mass {a.rigidbody?.mass} text {a.GetComponent<TextMesh>()?.text}\n";
				break;
			case "send":
				// A message handed on as a button of the engine's inspector would.
				a.SendMessage(w[2]);
				break;
		}
		// Each verb ends with one more frame, so deferred destroys and level loads land before the
		// status is read; a tap therefore runs three frames.
		Engine.Step(0);
		// A reply that gets this far ends with this line, which Play.Do checks begins with level.
		return shown + $"level {Application.loadedLevelName} mode {GameManager.gMode} score {GameManager.score} time {timeKeeper.gameTime:0.0}" +
			$" coins {PlayerPrefs.GetInt("coins")} power {Powers.pMode}";
	}

	/// <summary>
	/// Engine.Step calls this after clearing the scene. The camera goes first, so Camera.main is
	/// the one at the origin. Every scene gets the coins display and the ad object, and any name
	/// but menu or gameOver builds a game.
	/// </summary>
	private static void Build(string level) {
		Obj("Main Camera", 0, 0, 0).AddComponent<Camera>();
		GameObject coins = Obj("coinsTotal", 5, 70, 100);
		coins.AddComponent<TextMesh>();
		coins.AddComponent<ShootingCoins>();
		Obj("TapjoyPlugin", 0, 0, 0).AddComponent<TapjoySample>();
		if (level == "menu") {
			Menu();
		} else if (level == "gameOver") {
			ModeButtons();
			Add<shareToFacebook>(Obj("share", 10, 0, 60, 5));
		} else {
			Game();
		}
	}

	/// <summary>
	/// Objects are made before the components whose Transform fields name them, since Add looks
	/// them up at the moment it runs.
	/// </summary>
	private static void Menu() {
		GameObject sound = Obj("sound", 0, 0, 0);
		sound.AddComponent<AudioSource>();
		sound.AddComponent<playAudioFx>();
		foreach (string name in "topText lastText easyText hardText scoreText easyTopScore easyLastScore hardTopScore hardLastScore easyHardBar audioText soundsText myBackBtn".Split(' ')) {
			Obj(name, 0, 0, 0).AddComponent<TextMesh>();
		}
		Obj("howToPlay", 21.5f, -52.8f, 21f).AddComponent<turnOffScore>();
		Add<playNextBtn>(Obj("myNextBtn", 23.3f, -38.6f, 86f, 5));
		audioFxOnOff music = Add<audioFxOnOff>(Obj("audioOnOffBtn", 16.6f, 51.5f, 130.6f, 5));
		music.setOnOff = music.myObj = 1;
		audioFxOnOff fx = Add<audioFxOnOff>(Obj("soundOnOffBtn", 16.6f, 52.9f, 148.5f, 5));
		fx.setOnOff = fx.myObj = 2;
		ModeButtons();
		Add<playG>(Obj("playBtn", 10, 0, 60, 5));
		Add<quitApp>(Obj("quitApp", 0, 0, 0));
	}

	private static void ModeButtons() {
		Add<playGameMode>(Obj("easyB", 6.9f, 32.9f, 144.1f, 5)).gMode = 2;
		Add<playGameMode>(Obj("hardB", 6.9f, 16.8f, 144.1f, 5)).gMode = 1;
	}

	// One game scene; the mode is already in GameManager.gMode.
	private static void Game() {
		Obj("AskForAdsOnTimeOver", 0, 0, 0).AddComponent<AskForAds>();
		GameObject sounds = Obj("ballCollideSound", 0, 0, 0);
		sounds.AddComponent<AudioSource>();
		Add<playBallCollideS>(sounds);
		// This is taken out of the scene as a prefab. Add cannot find such an object, so myPoints
		// on the next line is set by hand.
		GameObject points = Engine.Prefab(Obj("points", 0, 0, 0));
		points.AddComponent<Rigidbody>();
		points.AddComponent<pointsRotate>();
		Add<myPointsAnim>(Obj("newPointsAnim", 10, 10, 20)).myPoints = points.transform;
		GameObject timer = Obj("timer", 5, 80, 100);
		timer.AddComponent<TextMesh>();
		// myManager is not a Transform, so Add would not fill it; a new GameManager on its own
		// object is assigned directly.
		timer.AddComponent<timeKeeper>().myManager = Obj("GameManager", 0, 0, 0).AddComponent<GameManager>();
		Ball("player", 0, "Player");
		Add<swipeC>(Obj("swipe", 10, 40, 40, 30));
		Transform pulse = Pulse("pulse", 15, 100);
		foreach (string name in new[] { "red1", "red2" }) {
			redCollide red = Add<redCollide>(Ball(name, name == "red1" ? 20 : 24, "redBall"));
			red.redDummy = 1;
			red.myPulseForce = pulse;
		}
		Ball("blue", 30, "blueBall");
		Ball("black", 34, "blackBall");
		Ball("timeBall", 60, "timeBall").AddComponent<timeBall>();
		Ball("star", 100, "stars").AddComponent<shootingStar>();
		PowerUp("frenzyBall", 140, "frenzy", 1);
		PowerUp("shieldBall", 180, "shield", 2);
		// Only the clone, bombBall(Clone) at z 220, is in the scene; its explosion has radius 30
		// and power 200.
		GameObject bomb = Engine.Prefab(Ball("bombBall", 0, "bomb"));
		bomb.AddComponent<BombExplode>().myExplosion = Pulse("explosion", 30, 200);
		Object.Instantiate(bomb, new Vector3(10, 0, 220), Quaternion.identity);
		Obj("shield", 10, 0, -20, 4).AddComponent<shieldChilds>();
		transRotate turn = Obj("rotator", 0, 0, 0).AddComponent<transRotate>();
		turn.rX = 10;
		turn.rY = 20;
		turn.rZ = 30;
		Obj("testAudio", 0, 0, 0).AddComponent<testAudio>();
	}

	private static void PowerUp(string name, float z, string tag, int mode) {
		// The ball leaves the scene as a prefab. Instantiate copies its components member by
		// member, so the clone keeps myPower and powerTime and is named with (Clone).
		GameObject ball = Engine.Prefab(Ball(name, 0, tag));
		Powers power = ball.AddComponent<Powers>();
		power.myPower = mode;
		power.powerTime = 10;
		Object.Instantiate(ball, new Vector3(10, 0, z), Quaternion.identity);
	}

	// A pulse prefab, its effect a blank object.
	private static Transform Pulse(string name, float radius, float power) {
		pulseForce pulse = Engine.Prefab(new GameObject(name)).AddComponent<pulseForce>();
		pulse.radius = radius;
		pulse.power = power;
		pulse.myPulseForce = Engine.Prefab(new GameObject(name + "Effect")).transform;
		return pulse.transform;
	}

	private static GameObject Ball(string name, float z, string tag) {
		GameObject ball = Obj(name, 10, 0, z, 2);
		ball.tag = tag;
		ball.AddComponent<Rigidbody>();
		return ball;
	}

	// Missing art is a blank placeholder: a renderer with no texture.
	private static GameObject Obj(string name, float x, float y, float z, float radius = 0) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		o.AddComponent<Renderer>();
		// Objects made with radius 0 get no collider, so overlap and ray tests pass them by.
		if (radius > 0) {
			o.AddComponent<Collider>().radius = radius;
		}
		return o;
	}

	// The inspector's part: a Collider field gets the object's own collider, a Transform field the
	// object of that name in the scene, an AudioClip field a blank clip of that name.
	private static T Add<T>(GameObject o) where T : Component, new() {
		T c = o.AddComponent<T>();
		foreach (var f in typeof(T).GetFields()) {
			if (f.FieldType == typeof(Collider)) {
				f.SetValue(c, o.collider);
			} else if (f.FieldType == typeof(Transform)) {
				// The field name is mapped through objectFor, so myCoinsT finds coinsTotal; if no
				// object has that name, the field is set to null.
				f.SetValue(c, GameObject.Find(objectFor.GetValueOrDefault(f.Name, f.Name))?.transform);
			} else if (f.FieldType == typeof(AudioClip)) {
				f.SetValue(c, new AudioClip { name = f.Name });
			}
		}
		return c;
	}
}
