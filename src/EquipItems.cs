using UnityEngine;

/// <summary>
/// Example script showing how to equip items by specifying their IDs.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	// List of item IDs
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment loadout = GetComponent<InvEquipment>();
			// Adds an InvEquipment if none is present, so the items always have somewhere to go.
			if (loadout == null) loadout = gameObject.AddComponent<InvEquipment>();

			// The int Random.Range excludes its upper bound, so quality is 0 to 11.
			int maxQuality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					InvGameItem gameItem = new InvGameItem(id, baseItem);
					gameItem.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
					gameItem.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					loadout.Equip(gameItem);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}

		// This example script is now no longer needed and should be removed
		Destroy(this);
	}
}
