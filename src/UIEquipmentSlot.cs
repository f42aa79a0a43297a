using UnityEngine;

/// <summary>
/// Item slot that set or retrieves the item from the equipment.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// Get the observed inventory item.
	/// </summary>

	protected override InvGameItem observedItem
	{
		// With no equipment assigned, the slot shows as empty.
		get { return (equipment != null) ? equipment.GetItem(slot) : null; }
	}

	/// <summary>
	/// Convenience function that retrieves an item from the slot.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no equipment, the offered item is handed back and nothing is swapped.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
