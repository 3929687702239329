using UnityEngine;

/// <summary>
/// This example script illustrates how to create inventory items on the fly, and fill out all of their required fields.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	// Leave the itemID field set to "-1", import the "Item Icons" sprite atlas, then select "Copy ID from the Atlas" menu option on the Inventory Database to fill these in
	public int[] itemIDs;

	void Start ()
	{
		// A null or empty list skips equipping, but the component is still removed at the end.
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment ie = GetComponent<InvEquipment>();
			if (ie == null) ie = gameObject.AddComponent<InvEquipment>();

			// Quality is cast from a random value in 0 to 11, since Random.Range with ints leaves
			// out the upper bound.
			int qualityMax = 12; // Silver and above

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int iid = itemIDs[i];

				// Unknown IDs, such as the -1 placeholder, give null and are only logged.
				InvBaseItem baseItem = InvDatabase.FindByID(iid);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(iid, baseItem);
					item.quality = (InvGameItem.Quality)UnityEngine.Random.Range(0, qualityMax);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					ie.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + iid);
			}
		}
		// Removes only this script once it has run; the equipment component stays on the object.
		Destroy(this);
	}
}
