// Stand-in for NGUI's example inventory: item templates, items made from them, the databases
// that hold the templates, and the equipment that wears one item a slot.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body, Head, Hands, Feet }

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}

public class InvGameItem
{
	public enum Quality { Poor, Common, Fine, Good, Sturdy, Superior, Rare, Exceptional, Enchanted, Epic, Mythic, Legendary }

	public Quality quality = Quality.Common;
	public int itemLevel = 1;
	public int id;
	public InvBaseItem baseItem;

	public InvGameItem(int id, InvBaseItem baseItem) { this.id = id; this.baseItem = baseItem; }
}

/// <summary>
/// A database registers itself while it is enabled.
/// </summary>
public class InvDatabase : MonoBehaviour
{
	public static List<InvDatabase> list = new List<InvDatabase>();
	public List<InvBaseItem> items = new List<InvBaseItem>();

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	/// <summary>
	/// The template with the ID in any registered database, or null.
	/// </summary>
	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase db in list)
			foreach (InvBaseItem item in db.items)
				if (item.id == id) return item;
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> worn = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	/// <summary>
	/// Puts the item in its slot and gives back the one it replaced.
	/// </summary>
	public InvGameItem Equip(InvGameItem item)
	{
		InvGameItem old = GetItem(item.baseItem.slot);
		worn[item.baseItem.slot] = item;
		Engine.Log("Equipped " + item.baseItem.name + " (" + item.quality + ", level " + item.itemLevel + ") in " + item.baseItem.slot);
		return old;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot) { InvGameItem i; return worn.TryGetValue(slot, out i) ? i : null; }
}
