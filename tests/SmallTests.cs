/*
 * Tests small scene components with a shared test-scene helper. Each fact loads level 3, builds
 * game objects carrying the component under test, then drives it with frames, taps, messages or
 * waits. It asserts on object state or captured console text. Database registers Sword (a weapon
 * with a level range) and then Shield, and the item tests look them up as IDs 0 and 1 in that
 * order. Click sends OnClick and runs one frame, so slot labels are refreshed before the next
 * assertion reads them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SmallTests {
	[Fact]
	public void ClickShowsTheWaterfall () {
		Scene.Load(3);
		Scene.MainCamera();
		// The button and the tap share the point (10, 10), so the tap lands on this object. The
		// waterfall starts inactive, so the assertion can pass only if the tap activated it.
		asdasdasd water = Scene.Button("water", 10, 10).AddComponent<asdasdasd>();
		water.waterfall = Scene.Make("waterfall");
		water.waterfall.SetActive(false);
		Scene.Tap(10, 10);
		Assert.True(water.waterfall.activeSelf);
	}

	[Fact]
	public void AudioPlaysMaterialsAreCollectedAndTouchesAreReported () {
		Scene.Load(3);
		AudioSource audio = Scene.Make("music").AddComponent<AudioSource>();
		audio.gameObject.AddComponent<s>();
		Renderer look = Scene.Make("look").AddComponent<Renderer>();
		// Eleven distinct materials are used, and xUnit's Equal compares arrays element by
		// element. The collector must therefore keep every material in its original order.
		look.materials = Enumerable.Range(0, 11).Select(i => new Material()).ToArray();
		shift collector = Scene.Make("shift").AddComponent<shift>();
		collector.t = look.gameObject;
		GameObject sensor = Scene.Make("sensor");
		sensor.AddComponent<BoxCollider>().isTrigger = true;
		sensor.AddComponent<Rigidbody>();
		sensor.AddComponent<collision>();
		Scene.Make("Cube22").AddComponent<BoxCollider>();
		// One frame runs every component built above. The console text captured during that frame
		// must contain the expected string.
		Assert.Contains("sssss", Scene.Console(() => Application.RunFrames(1)));
		Assert.True(audio.isPlaying);
		Assert.Equal(look.materials, collector.materials);
		// The hit is built by hand around a collider tagged carcollide and delivered with
		// SendMessage. No physics contact is needed to reach the handler.
		ControllerColliderHit hit = new ControllerColliderHit { collider = Scene.Make("car", tag: "carcollide").AddComponent<BoxCollider>() };
		Assert.Contains("sssss", Scene.Console(() => sensor.SendMessage("OnControllerColliderHit", hit)));
	}

	[Fact]
	public void HitCheckerIsTrueOnlyForTheObjectInFront () {
		Scene.Load(3);
		Camera cam = Scene.MainCamera();
		Scene.Make("buttons").AddComponent<Mybutton>();
		GameObject front = Scene.Button("front", 10, 10);
		// "back" lies under the same screen point as "front" but deeper at z 20. Only the nearer
		// object should count as hit.
		Scene.Make("back", 10, 10, 20).AddComponent<BoxCollider>();
		Application.RunFrames(1);
		// The mouse position is set after the frame, so each HitChecker call reads (10, 10). The
		// overload taking the camera must agree with the default one.
		Input.mousePosition = new Vector3(10, 10, 0);
		Assert.True(Mybutton.HitChecker(front));
		Assert.False(Mybutton.HitChecker(GameObject.Find("back")));
		Assert.True(Mybutton.HitChecker(front, cam));
	}

	[Fact]
	public void UtilsScalesFromThe800By480Layout () {
		// With a width of 1600 against the 800-wide layout, 400 scales by 2 to 800. At width 800
		// the Y checks expect 120 unchanged, a factor of 1.
		Screen.width = 1600;
		Assert.Equal(800, Utils.percX(400));
		Assert.Equal(800, Utils.getX(400));
		Screen.width = 800;
		Assert.Equal(120, Utils.percY(120));
		Assert.Equal(120, Utils.getY(120));
	}

	static void Database () {
		InvDatabase db = Scene.Make("db").AddComponent<InvDatabase>();
		db.items.Add(new InvBaseItem { name = "Sword", slot = InvBaseItem.Slot.Weapon, minItemLevel = 1, maxItemLevel = 3 });
		db.items.Add(new InvBaseItem { name = "Shield", slot = InvBaseItem.Slot.Shield });
	}

	[Fact]
	public void ItemsAreEquippedByIdAtStartAndAnUnknownIdWarns () {
		Scene.Load(3);
		Database();
		GameObject hero = Scene.Make("hero");
		// IDs 0 and 1 exist and 9 does not. The warning for 9 must not stop 1 from being equipped.
		// The component is expected to remove itself once it has run.
		hero.AddComponent<EquipItems>().itemIDs = new[] { 0, 9, 1 };
		Assert.Contains("Can't resolve the item ID of 9", Scene.Console(() => Application.RunFrames(1)));
		InvEquipment equipment = hero.GetComponent<InvEquipment>();
		Assert.Equal("Sword", equipment.GetItem(InvBaseItem.Slot.Weapon).baseItem.name);
		Assert.InRange(equipment.GetItem(InvBaseItem.Slot.Weapon).itemLevel, 1, 3);
		Assert.Equal("Shield", equipment.GetItem(InvBaseItem.Slot.Shield).baseItem.name);
		Assert.Null(hero.GetComponent<EquipItems>());
	}

	[Fact]
	public void AClickEquipsARandomItem () {
		Scene.Load(3);
		Database();
		EquipRandomItem button = Scene.Make("button").AddComponent<EquipRandomItem>();
		button.equipment = Scene.Make("hero").AddComponent<InvEquipment>();
		button.gameObject.SendMessage("OnClick");
		// The random pick may land in either slot, so either one being filled passes.
		Assert.True(button.equipment.GetItem(InvBaseItem.Slot.Weapon) != null || button.equipment.GetItem(InvBaseItem.Slot.Shield) != null);
	}

	static void Click (Component slot) {
		slot.gameObject.SendMessage("OnClick");
		Application.RunFrames(1);
	}

	[Fact]
	public void SlotsShowTheirItemAndATapSwapsItWithTheHeldOne () {
		Scene.Load(3);
		Database();
		UIItemStorage bag = Scene.Make("bag").AddComponent<UIItemStorage>();
		bag.Replace(0, new InvGameItem(0, InvDatabase.FindByID(0)));
		bag.Replace(1, new InvGameItem(1, InvDatabase.FindByID(1)));
		UIStorageSlot first = Scene.Fill(Scene.Make("first").AddComponent<UIStorageSlot>());
		UIStorageSlot second = Scene.Fill(Scene.Make("second").AddComponent<UIStorageSlot>());
		first.storage = second.storage = bag;
		// first keeps the default slot 0 (Sword), and second points at bag slot 1 (Shield).
		second.slot = 1;
		UIEquipmentSlot weapon = Scene.Fill(Scene.Make("weapon").AddComponent<UIEquipmentSlot>());
		weapon.equipment = Scene.Make("hero").AddComponent<InvEquipment>();
		weapon.slot = InvBaseItem.Slot.Weapon;
		Application.RunFrames(1);
		Assert.Equal("Sword", first.label.text);
		Assert.Equal("", weapon.label.text);
		// Trace: tapping first picks up the Sword and empties it, and tapping weapon drops the
		// Sword there. second then picks up the Shield, which weapon does not take. Tapping the
		// empty first stores the Shield and leaves second empty.
		Click(first);
		Click(weapon);
		Assert.Equal("", first.label.text);
		Assert.Equal("Sword", weapon.label.text);
		Click(second);
		Click(weapon);
		Assert.Equal("Sword", weapon.label.text);
		Click(first);
		Assert.Equal("Shield", first.label.text);
		Assert.Equal("", second.label.text);
	}
}
