/*
 * Holds a single item type number.
 */
using UnityEngine;

public class ItemInfo
{
	public int m_itemType;

	public ItemInfo(int itemType)
	{
		m_itemType = itemType;
	}
}
