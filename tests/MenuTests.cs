using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests {
	static void Menu () {
		Scene.MainCamera();
		Scene.Make("menu").AddComponent<mainmenu>();
		Scene.Button("play", 100, 100);
		Scene.Button("moreapps", 200, 100);
		Scene.Button("feedback", 300, 100);
		Scene.Button("exit", 400, 100);
		Application.RunFrames(1);
	}

	[Fact]
	public void MenuButtonsAndTheBackKeyOpenWhatTheyName () {
		Scene.Load(0, RuntimePlatform.Android);
		string shown = Scene.Console(() => {
			Menu();
			Scene.Tap(200, 100);
			Scene.Tap(300, 100);
			Scene.Tap(400, 100);
			Scene.Press(KeyCode.Escape);
		});
		Assert.Contains("store: more apps", shown);
		Assert.Contains("mail: feedback", shown);
		Assert.Equal(2, Regex.Matches(shown, "ShowExitDialog").Count);
		Scene.Tap(100, 100);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void BtnPlayLoadsThePicker () {
		Scene.Load(0);
		Scene.Make("buttons").AddComponent<MainButtons>().Btn_Play();
		Application.RunFrames(1);
		Assert.Equal(2, Application.loadedLevel);
	}

	static excavatorselectionscript Picker () {
		Scene.MainCamera();
		excavatorselectionscript picker = Scene.Make("picker").AddComponent<excavatorselectionscript>();
		picker.left = Scene.Button("left", 100, 10);
		picker.right = Scene.Button("right", 200, 10);
		Scene.Button("select", 300, 10);
		Scene.Fill(picker);
		Application.RunFrames(1);
		return picker;
	}

	[Fact]
	public void PickerStepsBetweenTheEndsAndSelectLoadsTheNextScene () {
		Scene.Load(2);
		PlayerPrefs.SetInt("myCash", 2000);
		excavatorselectionscript picker = Picker();
		Assert.Equal("2000", picker.totalSCore.text);
		Scene.Tap(100, 10);
		Assert.Equal(2, excavatorselectionscript.bus);
		Assert.True(picker.red.activeSelf);
		Scene.Tap(100, 10);
		Scene.Tap(100, 10);
		Assert.Equal(3, excavatorselectionscript.bus);
		Assert.True(picker.black.activeSelf);
		for (int i = 0; i < 3; i++) Scene.Tap(200, 10);
		Assert.Equal(1, excavatorselectionscript.bus);
		Assert.True(picker.yellow.activeSelf);
		Scene.Tap(100, 10);
		Scene.Tap(300, 10);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(2, excavatorselectionscript.bus);
	}

	[Fact]
	public void LockedVehiclesOpenOnceAWinBringsTheCash () {
		Scene.Load(2, RuntimePlatform.Android);
		PlayerPrefs.SetInt("myCash", 1400);
		excavatorselectionscript picker = Picker();
		Scene.Tap(100, 10);
		Assert.True(picker.textLocked.activeSelf);
		Assert.Equal("1500$", picker.prices.text);
		Scene.Tap(300, 10);
		Assert.Equal(2, Application.loadedLevel);
		Scene.Tap(100, 10);
		Assert.Equal("2000$", picker.prices.text);
		Scene.Press(KeyCode.Escape);
		Assert.Equal(1, Application.loadedLevel);

		Application.LoadLevel(3);
		Application.RunFrames(1);
		new Hud().dialogs.Dia_Success();
		Application.LoadLevel(2);
		Application.RunFrames(1);
		picker = Picker();
		Scene.Tap(100, 10);
		Assert.False(picker.textLocked.activeSelf);
		Scene.Tap(300, 10);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void ShownModelTurnsEighteenDegreesASecond () {
		Scene.Load(2);
		rotationexcavator model = Scene.Make("model").AddComponent<rotationexcavator>();
		Scene.Wait(1);
		Assert.Equal(System.Math.Sin(System.Math.PI / 10), model.transform.forward.x, 3);
	}
}
