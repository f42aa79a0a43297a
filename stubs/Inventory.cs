// Stand-in for the NGUI inventory package (items, databases, equipment, storage and item slots):
// a small working replacement written from the game's callers, not NGUI's code.
using System;
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem {
	public enum Slot { None, Weapon, Shield, Body }

	public string name;
	public Slot slot;
	public int minItemLevel;
	public int maxItemLevel;
}

public class InvGameItem {
	public enum Quality { Poor, Common, Fine, Good, Great, Superior, Rare, Heroic, Mythic, Ancient, Divine, Perfect }

	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem (int id, InvBaseItem baseItem) {
		this.baseItem = baseItem;
	}
}

/// <summary>
/// A list of base items; an item's ID is its position in that list.
/// </summary>
public class InvDatabase : MonoBehaviour {
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>
	/// The databases in the scene.
	/// </summary>
	public static InvDatabase[] list {
		get { return Array.ConvertAll(FindObjectsOfType(typeof(InvDatabase)), db => (InvDatabase)db); }
	}

	/// <summary>
	/// The item at that position in the first database that has one there, or null.
	/// </summary>
	public static InvBaseItem FindByID (int id) {
		foreach (InvDatabase db in list) {
			if (id >= 0 && id < db.items.Count) return db.items[id];
		}
		return null;
	}
}

/// <summary>
/// One item in each slot.
/// </summary>
public class InvEquipment : MonoBehaviour {
	InvGameItem[] items = new InvGameItem[Enum.GetValues(typeof(InvBaseItem.Slot)).Length];

	/// <summary>
	/// Puts the item into its base item's slot and hands back what was there.
	/// </summary>
	public InvGameItem Equip (InvGameItem item) {
		return Replace(item.baseItem.slot, item);
	}

	/// <summary>
	/// Swaps when the item fits the slot (or is null); else hands the item back.
	/// </summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item) {
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem previous = items[(int)slot];
		items[(int)slot] = item;
		return previous;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot) {
		return items[(int)slot];
	}
}

public class UIItemStorage : MonoBehaviour {
	List<InvGameItem> items = new List<InvGameItem>();

	public InvGameItem GetItem (int index) {
		return index >= 0 && index < items.Count ? items[index] : null;
	}

	/// <summary>
	/// Puts the item in that place and hands back what was there.
	/// </summary>
	public InvGameItem Replace (int index, InvGameItem item) {
		while (items.Count <= index) items.Add(null);
		InvGameItem previous = items[index];
		items[index] = item;
		return previous;
	}
}

/// <summary>
/// Shows its item's name; a click swaps the item held by the pointer with the slot's.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour {
	public TextMesh label;
	static InvGameItem held;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick () {
		held = Replace(held);
	}

	void Update () {
		InvGameItem item = observedItem;
		if (label != null) label.text = item != null ? item.baseItem.name : "";
	}
}

public static class NGUITools {
	/// <summary>
	/// Both bounds included.
	/// </summary>
	public static int RandomRange (int min, int max) {
		return UnityEngine.Random.Range(min, max + 1);
	}
}
