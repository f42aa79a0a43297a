// Stand-in for the weapon and flight package that the game's enemies and HUD lean on: a small
// working replacement written from the game's callers.
using UnityEngine;

/// <summary>
/// Fires the launcher at an index of its list.
/// </summary>
public class WeaponController : MonoBehaviour {
	public WeaponLauncher[] launchers = new WeaponLauncher[0];

	public void LaunchWeapon (int index) {
		launchers[index].Shoot();
	}
}

/// <summary>
/// Each shot spends one of Ammo and makes a Missile at the launcher; none when Ammo is 0.
/// </summary>
public class WeaponLauncher : MonoBehaviour {
	public GameObject Missile;
	public int Ammo = 10;

	public void Shoot () {
		if (Ammo <= 0) return;
		Ammo--;
		Instantiate(Missile, transform.position, transform.rotation);
	}
}

public class WeaponBase : MonoBehaviour {
	public bool RigidbodyProjectile;
}

public class DamageManager : MonoBehaviour {
	public int HP = 100;
}

public class PlayerController : MonoBehaviour {
	public bool Active = true;
}

public class GameManager : MonoBehaviour {
}

public class Indicator : MonoBehaviour {
}
