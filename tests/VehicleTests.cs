/*
 * Tests the lives counter, the level win and fail rules, and the vehicle's collision and parking
 * handling. Lives and Vehicle load a level, create a Hud, fill a component's references through
 * Scene.Fill and run one frame before the test acts. Static fields such as lifedestroy.result,
 * lifedestroy.eneresult, excavatorselectionscript.bus and heicalcollision.pizzaboy carry state
 * between components and between tests. Each test therefore sets the statics it reads before
 * acting. Outcomes are read from the GameDialogs on the main camera, and Scene.Wait brackets each
 * delay with one wait just below its threshold and one just past it.
 */
using UnityEngine;
using Xunit;

public class VehicleTests {
	static lifedestroy Lives (int level) {
		Scene.Load(level);
		Hud hud = new Hud();
		lifedestroy lives = Scene.Fill(Scene.Make("lives").AddComponent<lifedestroy>());
		lives.robobumble.AddComponent<Animation>();
		Application.RunFrames(1);
		return lives;
	}

	[Fact]
	public void EachLostLifeHidesItsIconAndTheFifthFailsTheChosenVehicle () {
		// The moveturnbumble and moveturngreen assertions depend on bus being 2. eneresult is
		// static, so it is cleared of any count left by an earlier test.
		excavatorselectionscript.bus = 2;
		lifedestroy.eneresult = 0;
		lifedestroy lives = Lives(3);
		GameDialogs dialogs = Camera.main.GetComponent<GameDialogs>();
		// result counts lives lost: 1 hides life1. At 5, life5 is hidden, the turn objects switch
		// and the death animation plays.
		lifedestroy.result = 1;
		Application.RunFrames(1);
		Assert.False(lives.life1.activeSelf);
		lifedestroy.result = 5;
		Application.RunFrames(1);
		Assert.False(lives.life5.activeSelf);
		Assert.False(lives.moveturnbumble.activeSelf);
		Assert.True(lives.moveturngreen.activeSelf);
		Assert.True(lives.robobumble.GetComponent<Animation>().IsPlaying("death"));
		// The failed dialog must stay hidden at 2.7 seconds after the fifth loss and be showing by
		// 2.9.
		Scene.Wait(2.7f);
		Assert.False(dialogs.failed.activeSelf);
		Scene.Wait(0.2f);
		Assert.True(dialogs.failed.activeSelf);
	}

	[Fact]
	public void LevelsFromEightNeedThreeEnemiesToWin () {
		lifedestroy lives = Lives(8);
		GameDialogs dialogs = Camera.main.GetComponent<GameDialogs>();
		// At level 8 two enemies never win, even after 2.1 seconds.
		lifedestroy.eneresult = 2;
		Scene.Wait(2.1f);
		Assert.False(dialogs.success.activeSelf);
		lifedestroy.eneresult = 3;
		// 1.98 seconds plus a 0.1-second frame crosses the delay after three enemies. eneresult is
		// then reset, so the static does not leak into other tests.
		Scene.Wait(1.98f);
		Application.RunFrames(1, 0.1f);
		lifedestroy.eneresult = 0;
		Assert.True(dialogs.success.activeSelf);
		Assert.Equal(100, PlayerPrefs.GetInt("myCash"));
	}

	static heicalcollision Vehicle () {
		Scene.Load(3);
		new Hud();
		GameObject bus = Scene.Make("bus", 0, -50, 0);
		bus.AddComponent<BoxCollider>();
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<AudioSource>();
		heicalcollision vehicle = Scene.Fill(bus.AddComponent<heicalcollision>());
		// The three parking references sit at x 20, 40 and 60, so each stage's teleport target can
		// be told apart by position alone.
		vehicle.parkingRef2.transform.position = new Vector3(20, 0, 0);
		vehicle.parkingRef.transform.position = new Vector3(40, 0, 0);
		vehicle.parkingRef4.transform.position = new Vector3(60, 0, 0);
		Application.RunFrames(1);
		return vehicle;
	}

	static GameObject Zone (string name, float x, string tag = "Untagged", bool trigger = true) {
		// Zones sit at y -50 to overlap the bus. The frame lets the trigger or collision callbacks
		// fire before the zone is returned.
		GameObject zone = Scene.Make(name, x, -50, 0, tag);
		zone.AddComponent<BoxCollider>().isTrigger = trigger;
		Application.RunFrames(1);
		return zone;
	}

	[Fact]
	public void ACarStopsBothAndFailsTheLevelTenSecondsLater () {
		heicalcollision vehicle = Vehicle();
		GameDialogs dialogs = Camera.main.GetComponent<GameDialogs>();
		Zone("ground", 0, "ground", false);
		Application.RunFrames(2);
		Assert.True(vehicle.enabled);
		// A car tagged "cars" touching the bus is expected to stop both: its CharterScript is
		// disabled and the bus Rigidbody turns kinematic.
		GameObject car = Scene.Make("car", 0, -50, 0, "cars");
		car.AddComponent<BoxCollider>().isTrigger = true;
		car.AddComponent<CharterScript>().path = Scene.Path(car.transform.position);
		Application.RunFrames(1);
		Assert.False(car.GetComponent<CharterScript>().enabled);
		Assert.True(vehicle.GetComponent<Rigidbody>().isKinematic);
		// At 9.9 seconds the vehicle is already disabled but no dialog is showing. Past 10 seconds
		// the failed dialog appears and time is frozen at scale 0.
		Scene.Wait(9.9f);
		Assert.False(vehicle.enabled);
		Assert.False(dialogs.failed.activeSelf);
		Scene.Wait(0.2f);
		Assert.True(dialogs.failed.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void AnyOtherCrashFailsTheLevel () {
		Vehicle();
		// A solid, untagged collider counts as a crash and fails the level just after 10 seconds.
		Zone("cone", 0, "Untagged", false);
		Scene.Wait(10.1f);
		Assert.True(Camera.main.GetComponent<GameDialogs>().failed.activeSelf);
	}

	[Fact]
	public void ParkingStagesMoveOnOnceEachAndParking5WinsTwoSecondsLater () {
		heicalcollision vehicle = Vehicle();
		// Trace: Parking2 moves the bus to x 20 and hides the zone. Parking3 then moves it to 40,
		// and Parking4 to 60.
		GameObject stage2 = Zone("Parking2", 0);
		Assert.Equal(new Vector3(20, -50, 0), vehicle.transform.position);
		Assert.False(stage2.activeSelf);
		Assert.True(vehicle.arrow3.activeSelf);
		Assert.False(vehicle.gamecontrol.activeSelf);
		Zone("Parking3", 20);
		Assert.Equal(new Vector3(40, -50, 0), vehicle.transform.position);
		Assert.True(vehicle.arrow4.activeSelf);
		Zone("Parking4", 40);
		Assert.Equal(new Vector3(60, -50, 0), vehicle.transform.position);
		Assert.False(vehicle.arrow3.activeSelf);
		vehicle.arrow3.SetActive(true);
		// The bus is moved back onto a second Parking2 zone. It must stay put, because each stage
		// fires only once.
		vehicle.transform.position = new Vector3(0, -50, 0);
		Zone("Parking2", 0);
		Assert.Equal(new Vector3(0, -50, 0), vehicle.transform.position);
		Zone("Parking5", 0);
		Assert.Equal(new Vector3(60, -50, 0), vehicle.transform.position);
		Scene.Wait(2.1f);
		Assert.True(Camera.main.GetComponent<GameDialogs>().success.activeSelf);
	}

	[Fact]
	public void ParkingHandsOverToThePizzaBoyAndTheDestinationWins () {
		heicalcollision vehicle = Vehicle();
		// destinationPoint starts inactive so that the Parking zone visibly activating it can be
		// asserted.
		vehicle.destinationPoint.SetActive(false);
		Zone("Parking", 0);
		Assert.False(vehicle.vanObj.activeSelf);
		Assert.True(vehicle.destinationPoint.activeSelf);
		Assert.True(heicalcollision.pizzaboy);
		Assert.False(vehicle.enabled);
		vehicle.transform.position = new Vector3(100, -50, 0);
		Zone("destination", 100);
		Scene.Wait(2.1f);
		Assert.True(Camera.main.GetComponent<GameDialogs>().success.activeSelf);
		Assert.True(vehicle.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void PizzaBoxBecomesThePizzaAndTheWalkerHandsBackTheControls () {
		Scene.Load(3);
		Scene.MainCamera();
		pizzaboy1 boy = Scene.Fill(Scene.Make("boy").AddComponent<pizzaboy1>());
		boy.animationBaba.AddComponent<Animation>();
		boy.pizza.SetActive(false);
		// Scene.Fill is called here with an extra false argument.
		pizaboywalk walker = Scene.Fill(Scene.Make("walker").AddComponent<pizaboywalk>(), false);
		// Each 10.8-second wait moves the scene one step. The box turns into the pizza, then the
		// boy is destroyed while the walker remains. 8.6 seconds later the walker is destroyed and
		// the game controls are back on.
		Scene.Wait(10.8f);
		Assert.False(boy.pizzaboyBox.activeSelf);
		Assert.True(boy.pizza.activeSelf);
		Assert.True(boy.animationBaba.GetComponent<Animation>().IsPlaying("idlebaba"));
		Scene.Wait(10.8f);
		Assert.False(boy);
		Assert.True(walker);
		Scene.Wait(8.6f);
		Assert.False(walker);
		Assert.True(walker.gamecontrols.activeSelf);
	}
}
