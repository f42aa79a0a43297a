using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Example script showing how to insert a random item into the equipment when clicked.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	/// <summary>
	/// Equipment to modify.
	/// </summary>

	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		// Picks only from the first database in InvDatabase.list.
		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;
		int max = 12;

		// Gives 0 to Count-1. The empty check above means Range(0, 0) is never called.
		int index = Random.Range(0, items.Count);
		InvBaseItem baseItem = items[index];
		// The position in that list is used as the item ID.
		InvGameItem item = new InvGameItem(index, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, max);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}
