using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Lays out test scenes in code on the engine stand-in and plays them as a player would.
/// </summary>
static class Scene {
	/// <summary>
	/// A clean, empty level at that build index, with what tests set cleared.
	/// </summary>
	public static void Load (int level, RuntimePlatform platform = RuntimePlatform.LinuxPlayer) {
		Application.sceneBuilder = null;
		Application.LoadLevel(level);
		Application.RunFrames(1);
		Application.platform = platform;
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
	}

	public static GameObject Make (string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged") {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		go.tag = tag;
		return go;
	}

	/// <summary>
	/// A box collider 10 units before the camera, where a tap at x, y hits it.
	/// </summary>
	public static GameObject Button (string name, float x, float y) {
		GameObject go = Make(name, x, y, 10);
		go.AddComponent<BoxCollider>();
		return go;
	}

	public static Camera MainCamera () {
		return Make("Main Camera", tag: "MainCamera").AddComponent<Camera>();
	}

	/// <summary>
	/// A path object whose children stand at the points, in order.
	/// </summary>
	public static Transform Path (params Vector3[] points) {
		Transform path = Make("path").transform;
		foreach (Vector3 p in points) Make("point", p.x, p.y, p.z).transform.SetParent(path);
		return path;
	}

	/// <summary>
	/// Gives each unassigned GameObject, TextMesh and Camera field of c an object named after it.
	/// </summary>
	public static T Fill<T> (T c, bool active = true) where T : Component {
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (f.GetValue(c) != null) continue;
			if (f.FieldType == typeof(GameObject)) {
				GameObject go = Make(f.Name);
				go.SetActive(active);
				f.SetValue(c, go);
			}
			if (f.FieldType == typeof(TextMesh)) f.SetValue(c, Make(f.Name).AddComponent<TextMesh>());
			if (f.FieldType == typeof(Camera)) f.SetValue(c, Camera.main);
		}
		return c;
	}

	/// <summary>
	/// A tap, then a frame for the screen to show it.
	/// </summary>
	public static void Tap (float x, float y) {
		Input.Click(new Vector3(x, y, 0));
		Application.RunFrames(2);
	}

	public static void Press (KeyCode key) {
		Input.Press(key);
		Application.RunFrames(1);
	}

	public static void Wait (float seconds) {
		Application.RunFrames((int)Math.Round(seconds / 0.02f));
	}

	/// <summary>
	/// What the console shows while run runs.
	/// </summary>
	public static string Console (Action run) {
		StringWriter shown = new StringWriter();
		TextWriter screen = System.Console.Out;
		System.Console.SetOut(shown);
		try {
			run();
		} finally {
			System.Console.SetOut(screen);
		}
		return shown.ToString();
	}
}

/// <summary>
/// The level HUD: taps at y 10 hit pause (x 10), Resume, Restart, next, main, the switch (100 to 500).
/// </summary>
class Hud {
	public GameDialogs dialogs;
	public TimeController timer;
	public GameUI ui;
	public GameObject player;

	public Hud () {
		Camera cam = Scene.MainCamera();
		player = Scene.Make("player");
		player.AddComponent<PlayerController>();
		player.AddComponent<DamageManager>();
		player.AddComponent<WeaponController>();
		dialogs = cam.gameObject.AddComponent<GameDialogs>();
		dialogs.switchfire = Scene.Button("switchfire", 500, 10);
		dialogs.switchfire.AddComponent<SwitchFire>();
		Scene.Fill(dialogs);
		dialogs.fighter1.AddComponent<Indicator>();
		dialogs.fighter2.AddComponent<Indicator>();
		foreach (GameObject panel in new[] { dialogs.success, dialogs.failed, dialogs.timesup, dialogs.gameover, dialogs.paused, dialogs.allBG, dialogs.loading }) {
			panel.SetActive(false);
		}
		timer = cam.gameObject.AddComponent<TimeController>();
		timer.buttonPaused = Scene.Button("pause", 10, 10);
		timer.buttonPaused.tag = "pause";
		Scene.Fill(timer);
		ui = Scene.Fill(cam.gameObject.AddComponent<GameUI>());
		Scene.Button("Resume", 100, 10);
		Scene.Button("Restart", 200, 10);
		Scene.Button("next", 300, 10);
		Scene.Button("main", 400, 10);
		Application.RunFrames(1);
	}
}
