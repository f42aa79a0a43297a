using UnityEngine;

/// <summary>
/// Put this script on the respective UIItemSlot to have it reference the right item.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	/// <summary>
	/// Index of the storage entry this slot shows. The default is the first.
	/// </summary>
	public int slot = 0;

	/// <summary>
	/// Get the observed inventory item.
	/// </summary>

	protected override InvGameItem observedItem
	{
		// With no storage assigned, the slot shows as empty.
		get { return (storage != null) ? storage.GetItem(slot) : null; }
	}

	/// <summary>
	/// Convenience function that retrieves an item from the slot.
	/// </summary>

	protected override InvGameItem Replace (InvGameItem item)
	{
		// With no storage, the offered item is handed back unchanged.
		return (storage != null) ? storage.Replace(slot, item) : item;
	}
}
