using UnityEngine;

/// <summary>
/// The fighter switch. onoff picks the fighter whose controls come back on resume: 0 the first,
/// 1 the second. A tap on the switch flips it.
/// </summary>
public class SwitchFire : MonoBehaviour {
	public static int onoff;

	void OnMouseDown () {
		onoff = 1 - onoff;
	}
}
