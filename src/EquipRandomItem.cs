using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Example script showing how to equip a random item from the registered inventory database.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	/// <summary>
	/// Equips one random item from the first database on each click.
	/// </summary>
	void OnClick ()
	{
		if (equipment == null) return;

		// Throws if no database is registered.
		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		int qualityMax = 12; // Silver and above

		// Select a random unallocated row
		int row = UnityEngine.Random.Range(0, items.Count);
		InvBaseItem baseItem = items[row];
		// The list index is used as the item ID, so it matches the database ID only when the two
		// line up.
		InvGameItem item = new InvGameItem(row, baseItem);

		item.quality = (InvGameItem.Quality)UnityEngine.Random.Range(0, qualityMax);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}
