using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelTests {
	[Fact]
	public void LevelStartHidesTheBriefingAfterATapOnItsButton () {
		Scene.Load(3);
		Scene.MainCamera();
		LevelStart start = Scene.Make("start").AddComponent<LevelStart>();
		start.LSB = Scene.Button("LSB", 10, 10);
		Scene.Fill(start, false);
		Application.RunFrames(1);
		Assert.True(start.MD.activeSelf);
		Scene.Tap(10, 10);
		Assert.True(start.MD.activeSelf);
		Scene.Wait(0.1f);
		Assert.False(start.MD.activeSelf);
		Assert.True(start.dummytrain.activeSelf);
	}

	[Fact]
	public void TimerCountsDownInWholeSecondsAndShowsTimesUpOnce () {
		Scene.Load(3);
		Hud hud = new Hud();
		Assert.Equal("199", hud.timer.timeTM.text);
		Scene.Wait(1);
		Assert.Equal("198", hud.timer.timeTM.text);
		TimeController.timeToCompleteLevel = 0.01f;
		Application.RunFrames(1);
		Assert.True(hud.dialogs.timesup.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("0", hud.timer.timeTM.text);
		hud.dialogs.timesup.SetActive(false);
		Application.RunFrames(1);
		Assert.False(hud.dialogs.timesup.activeSelf);
	}

	[Fact]
	public void PauseButtonStopsTimeAndTheBackKeyGoesToTheMenu () {
		Scene.Load(3, RuntimePlatform.Android);
		Hud hud = new Hud();
		Scene.Tap(10, 10);
		Assert.True(hud.dialogs.paused.activeSelf);
		Assert.True(TimeController.isGamePaused);
		Assert.Equal(0, Time.timeScale);
		string time = hud.timer.timeTM.text;
		Scene.Wait(2);
		Assert.Equal(time, hud.timer.timeTM.text);
		Scene.Press(KeyCode.Escape);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void WinsPayAHundredRaiseLevelOpenOnlyAndShowOneAdAScene () {
		Scene.Load(5);
		PlayerPrefs.SetInt("myCash", 250);
		Hud hud = new Hud();
		string shown = Scene.Console(() => {
			hud.dialogs.Dia_Success();
			hud.dialogs.Dia_Failed();
		});
		Assert.Equal(350, PlayerPrefs.GetInt("myCash"));
		Assert.Equal(4, PlayerPrefs.GetInt("LevelOpen"));
		Assert.Single(Regex.Matches(shown, "AdMob"));
		Assert.True(hud.dialogs.success.activeSelf);
		Assert.True(hud.dialogs.failed.activeSelf);
		Assert.Equal(0, Time.timeScale);

		Application.LoadLevel(4);
		Application.RunFrames(1);
		hud = new Hud();
		Assert.Equal("350", hud.dialogs.cash.text);
		shown = Scene.Console(() => hud.dialogs.Dia_Success());
		Assert.Equal(4, PlayerPrefs.GetInt("LevelOpen"));
		Assert.Contains("AdMob", shown);

		Time.timeScale = 1;
		hud.dialogs.Dia_GameOver();
		Assert.True(hud.dialogs.gameover.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ResumeGivesBackTheSwitchedFightersControlsOnly () {
		Scene.Load(3);
		SwitchFire.onoff = 0;
		Hud hud = new Hud();
		Scene.Tap(500, 10);
		Assert.Equal(1, SwitchFire.onoff);
		Scene.Tap(10, 10);
		Scene.Tap(100, 10);
		Assert.False(hud.dialogs.paused.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.True(hud.dialogs.fighter2.GetComponent<Indicator>().enabled);
		Assert.False(hud.dialogs.fighter1.GetComponent<Indicator>().enabled);

		Scene.Tap(500, 10);
		hud.dialogs.Dia_Paused(true);
		hud.dialogs.Btn_Resume();
		Assert.True(hud.dialogs.fighter1.GetComponent<Indicator>().enabled);
		Assert.True(hud.dialogs.js1.activeSelf);
		Assert.False(hud.dialogs.js3.activeSelf);
	}

	[Fact]
	public void PanelButtonsLoadTheirLevels () {
		Scene.Load(4);
		foreach (int[] tap in new[] { new[] { 300, 5 }, new[] { 200, 5 }, new[] { 400, 0 } }) {
			new Hud();
			Scene.Tap(tap[0], 10);
			Assert.Equal(tap[1], Application.loadedLevel);
		}
		GameDialogs dialogs = new Hud().dialogs;
		dialogs.Btn_Next();
		Application.RunFrames(1);
		Assert.Equal(1, Application.loadedLevel);
		dialogs = new Hud().dialogs;
		dialogs.Btn_Restart();
		Assert.True(dialogs.loading.activeSelf);
		Application.RunFrames(1);
		Assert.Equal(1, Application.loadedLevel);
		new Hud().dialogs.Btn_Main();
		Application.RunFrames(1);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void KillGoalShowsCountAndArmorThenSuccessTwoSecondsAfterTheTarget () {
		Scene.Load(3);
		Hud hud = new Hud();
		Scene.Press(KeyCode.Escape);
		Application.RunFrames(1);
		Assert.Equal(2, hud.ui.Mode);
		Assert.False(hud.player.GetComponent<PlayerController>().Active);

		hud.ui.Mode = 0;
		hud.player.GetComponent<DamageManager>().HP = 80;
		GameUI.count = 5;
		Application.RunFrames(1);
		Assert.Equal("5", hud.ui.countUI.text);
		Assert.Equal("80", hud.ui.armor.text);
		Assert.True(hud.player.GetComponent<PlayerController>().Active);
		Scene.Wait(1.9f);
		Assert.False(hud.dialogs.success.activeSelf);
		Application.RunFrames(1, 0.2f);
		Assert.True(hud.dialogs.success.activeSelf);
		Assert.Equal(100, PlayerPrefs.GetInt("myCash"));
		Object.DestroyImmediate(hud.player);
		Assert.DoesNotContain("Exception", Scene.Console(() => Application.RunFrames(1)));
	}

	[Fact]
	public void EnemyWavesAppearAtTheirCounts () {
		Scene.Load(6);
		Enemyon waves = Scene.Fill(Scene.Make("waves").AddComponent<Enemyon>(), false);
		GameUI.count = 3;
		Application.RunFrames(1);
		GameUI.count = 5;
		Application.RunFrames(1);
		Assert.True(waves.enemy2.activeSelf);
		Assert.False(waves.enemy3.activeSelf);
		GameUI.count = 7;
		Application.RunFrames(1);
		Assert.True(waves.enemy3.activeSelf);
		Assert.True(waves.enemy4.activeSelf);
		Assert.False(waves.enemy5.activeSelf);
	}

	[Fact]
	public void KillTallyCountsEachDestroyedEnemyOnceByKind () {
		Scene.Load(3);
		DescriptionController tally = Scene.Fill(Scene.Make("tally").AddComponent<DescriptionController>());
		Application.RunFrames(1);
		Object.Destroy(tally.tank);
		Object.Destroy(tally.jeep3);
		Application.RunFrames(3);
		Assert.Equal("1", tally.tankskilled.text);
		Assert.Equal("1", tally.jeepskilled.text);
		Assert.Equal("0", tally.personkilled.text);
	}
}
