using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part: lays out the menu, the vehicle picker and the first level in code,
/// then plays them as a player would and prints what the screen shows after each step.
/// </summary>
class Program {
	static TextWriter screen;

	/// <summary>
	/// The scripts' own console lines are left out; only what the screen shows is printed.
	/// </summary>
	static void Main () {
		screen = System.Console.Out;
		System.Console.SetOut(TextWriter.Null);
		Application.platform = RuntimePlatform.Android;
		Application.sceneBuilder = Build;
		Application.LoadLevel(0);
		Application.RunFrames(2);
		screen.WriteLine("scene " + Application.loadedLevel + ": the main menu");
		Tap(100, 100, "play");
		screen.WriteLine("scene " + Application.loadedLevel + ": the vehicle picker, " + Picked());
		Tap(100, 10, "the left arrow");
		screen.WriteLine("  " + Picked());
		Tap(200, 10, "the right arrow");
		screen.WriteLine("  " + Picked());
		Tap(300, 10, "select");
		screen.WriteLine("scene " + Application.loadedLevel + ": the first level, " + Level());
		Tap(10, 10, "pause");
		screen.WriteLine("  " + Level());
		Tap(100, 10, "Resume");
		screen.WriteLine("  " + Level());
		GameDialogs dialogs = Camera.main.GetComponent<GameDialogs>();
		while (!dialogs.timesup.activeSelf) Application.RunFrames(1);
		screen.WriteLine("the timer runs out: " + Level());
		Tap(200, 10, "Restart");
		screen.WriteLine("scene " + Application.loadedLevel + ": the level again, " + Level());
	}

	static void Tap (float x, float y, string button) {
		screen.WriteLine("tap " + button);
		Input.Click(new Vector3(x, y, 0));
		Application.RunFrames(2);
	}

	static string Picked () {
		excavatorselectionscript picker = (excavatorselectionscript)Object.FindObjectOfType(typeof(excavatorselectionscript));
		string shown = picker.yellow.activeSelf ? "yellow" : picker.red.activeSelf ? "red" : "black";
		return "vehicle " + excavatorselectionscript.bus + " (" + shown + ") " + (picker.textLocked.activeSelf ? "locked at " + picker.prices.text : "open");
	}

	static string Level () {
		GameDialogs dialogs = Camera.main.GetComponent<GameDialogs>();
		string panel = dialogs.paused.activeSelf ? ", the pause panel" : dialogs.timesup.activeSelf ? ", the time-up panel" : "";
		return "time " + Camera.main.GetComponent<TimeController>().timeTM.text + ", cash " + dialogs.cash.text + panel;
	}

	static GameObject Make (string name, float x, float y) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 10);
		return go;
	}

	/// <summary>
	/// A collider where a tap at x, y hits it.
	/// </summary>
	static GameObject Button (string name, float x, float y) {
		GameObject go = Make(name, x, y);
		go.AddComponent<BoxCollider>();
		return go;
	}

	/// <summary>
	/// Each GameObject or TextMesh field that the script leaves empty gets an object of that name,
	/// out of the taps' way; a Camera field gets the main camera.
	/// </summary>
	static T Fill<T> (T script) where T : MonoBehaviour {
		foreach (FieldInfo field in typeof(T).GetFields()) {
			if (field.GetValue(script) != null) continue;
			if (field.FieldType == typeof(GameObject)) field.SetValue(script, Make(field.Name, 0, -100));
			else if (field.FieldType == typeof(TextMesh)) field.SetValue(script, Make(field.Name, 0, -100).AddComponent<TextMesh>());
			else if (field.FieldType == typeof(Camera)) field.SetValue(script, Camera.main);
		}
		return script;
	}

	static GameObject MainCamera () {
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}

	static void Build (int level) {
		GameObject cam = MainCamera();
		if (level == 0) {
			cam.AddComponent<mainmenu>();
			Button("play", 100, 100);
			Button("moreapps", 200, 100);
			Button("feedback", 300, 100);
			Button("exit", 400, 100);
		}
		if (level == 2) {
			excavatorselectionscript picker = cam.AddComponent<excavatorselectionscript>();
			picker.left = Button("left", 100, 10);
			picker.right = Button("right", 200, 10);
			Button("select", 300, 10);
			Fill(picker);
			foreach (GameObject model in new[] { picker.yellow, picker.red, picker.black }) model.AddComponent<rotationexcavator>();
		}
		if (level == 3) {
			GameObject player = Make("player", 0, -200);
			player.AddComponent<PlayerController>();
			player.AddComponent<DamageManager>();
			player.AddComponent<WeaponController>();
			GameDialogs dialogs = Fill(cam.AddComponent<GameDialogs>());
			dialogs.fighter1.AddComponent<Indicator>();
			dialogs.fighter2.AddComponent<Indicator>();
			foreach (GameObject panel in new[] { dialogs.success, dialogs.failed, dialogs.timesup, dialogs.gameover, dialogs.paused, dialogs.allBG, dialogs.loading }) {
				panel.SetActive(false);
			}
			TimeController timer = cam.AddComponent<TimeController>();
			timer.buttonPaused = Button("pause", 10, 10);
			Fill(timer);
			Fill(cam.AddComponent<GameUI>());
			Button("Resume", 100, 10);
			Button("Restart", 200, 10);
		}
	}
}
