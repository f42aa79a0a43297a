using UnityEngine;

/// <summary>
/// The same path walker under its second name.
/// </summary>
public class CharterScript1 : CharterScript {
}
