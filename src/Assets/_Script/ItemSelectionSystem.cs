/*
 * Item carousel built on SlideableSelectionSystem that supplies the fixed set of item type
 * numbers. When preloading, those numbers pass through m_itemList into m_preload_primaryTypes, and
 * the list is then emptied. The display list is built from the same list after it is filtered to
 * the player's owned items. Whenever the base Update reports a change of selection, the name of
 * the selected item is pushed to the menu GUI.
 */
using UnityEngine;

public class ItemSelectionSystem : SlideableSelectionSystem 
{		
	public override void Init(int nMaxItemDisplay,
	                          int nItemCategory,
	                          float itemWidth,
	                          float itemHeight,
	                          Vector3 displayPosition,
	                          Vector3 displayOrientation,
	                          Vector3 highlightPosition,
	                          float displayScale,
	                          float highlightScale,
	                          float highlightRotationSpeed,
	                          float cursorSensorMinY,
	                          float cursorSensorMaxY,
	                          float swipeDecayFactor)
	{
		// Adds no behaviour of its own; every setting goes unchanged to the base class.
		base.Init(nMaxItemDisplay,
		          nItemCategory,
		          itemWidth, 
		          itemHeight, 
		          displayPosition, 
		          displayOrientation,
		          highlightPosition,
		          displayScale,
		          highlightScale,
		          highlightRotationSpeed,
		          cursorSensorMinY,
		          cursorSensorMaxY,
		          swipeDecayFactor);
	}	

	/// <summary>
	/// Uses m_itemList as scratch space: both type groups are appended, copied into the preload
	/// list, and then cleared, so the display list later starts empty.
	/// </summary>
	public override void loadPreloadObjectTypes()
	{
		createItemBodyObjects();
		createItemPartObjects();
		
		for (int i = 0; i < m_itemList.Count; i++)
		{
			m_preload_primaryTypes.Add(m_itemList[i]);			
		}
		
		m_itemList.Clear ();
	}

	/// <summary>
	/// Appends the body type numbers in a fixed order, which becomes their order in the preload
	/// list.
	/// </summary>
	public void createItemBodyObjects()
	{
		m_itemList.Add(0);
		m_itemList.Add(1);
		m_itemList.Add(2);
		m_itemList.Add(3);
		m_itemList.Add(4);
		m_itemList.Add(5);
		m_itemList.Add(6);
		m_itemList.Add(7);
		m_itemList.Add(8);
		m_itemList.Add(9);
		m_itemList.Add(10);
		m_itemList.Add(11);

		m_itemList.Add(50);
		m_itemList.Add(51);
		m_itemList.Add(52);
		m_itemList.Add(53);
		m_itemList.Add(54);
		m_itemList.Add(55);
		m_itemList.Add(56);
		m_itemList.Add(57);
		m_itemList.Add(58);
		m_itemList.Add(59);
		m_itemList.Add(60);
		m_itemList.Add(61);
		m_itemList.Add(62);
		m_itemList.Add(63);
		m_itemList.Add(64);
		m_itemList.Add(65);
		m_itemList.Add(66);
		m_itemList.Add(67);
		m_itemList.Add(68);
		m_itemList.Add(69);
		m_itemList.Add(70);
		m_itemList.Add(71);

		m_itemList.Add(1001);
		m_itemList.Add(1002);
		m_itemList.Add(1003);
		m_itemList.Add(1004);
		m_itemList.Add(1005);
		m_itemList.Add(1006);
		m_itemList.Add(1007);

		m_itemList.Add(200);
		m_itemList.Add(201);
		m_itemList.Add(202);
		m_itemList.Add(203);
		m_itemList.Add(204);
		m_itemList.Add(205);
		m_itemList.Add(206);
		m_itemList.Add(207);
		m_itemList.Add(208);
		m_itemList.Add(209);
		m_itemList.Add(210);
		m_itemList.Add(211);
		m_itemList.Add(212);
		m_itemList.Add(213);
		m_itemList.Add(214);
		m_itemList.Add(215);
		m_itemList.Add(216);
		m_itemList.Add(217);
		m_itemList.Add(218);
		m_itemList.Add(219);
		m_itemList.Add(220);
		m_itemList.Add(221);
		m_itemList.Add(222);
		m_itemList.Add(223);
		m_itemList.Add(224);
		m_itemList.Add(225);
		m_itemList.Add(226);
		m_itemList.Add(227);
		m_itemList.Add(228);
		m_itemList.Add(229);
		m_itemList.Add(230);
		m_itemList.Add(231);
		m_itemList.Add(232);
		m_itemList.Add(233);
		m_itemList.Add(234);
    }
	
	/// <summary>
	/// Appends the part type numbers after the body numbers.
	/// </summary>
	public void createItemPartObjects()
	{
		m_itemList.Add (5300);
		m_itemList.Add (5200);
		m_itemList.Add (5201);
		m_itemList.Add (5700);
		m_itemList.Add (5900);
		m_itemList.Add (5500);
		m_itemList.Add (5750);
		m_itemList.Add (5400);
		m_itemList.Add (5401);
		m_itemList.Add (5600);
		m_itemList.Add (5601);
		m_itemList.Add (5701);
		m_itemList.Add (5800);
		m_itemList.Add (5801);
		m_itemList.Add (5710);
		m_itemList.Add (5550);
		m_itemList.Add (6200);
		m_itemList.Add (5301);
		m_itemList.Add (6100);
		m_itemList.Add (6101);
		m_itemList.Add (6102);
		m_itemList.Add (6103);
    }

    public override void createItemDisplayList()
    {
		// Filtering by the player's owned items must happen before the base build, so only owned
		// types reach the display.
		filterItemDisplayList(GameEngine.m_playerSystem.m_owned_items);

		base.createItemDisplayList();
    }

	public void updateItemNameDisplay()
	{
		// m_currentSelection indexes m_itemList directly, so the list must be non-empty and the
		// index within range.
		int type = m_itemList[m_currentSelection];
		string name = GameEngine.m_designerSystem.getObjectNameByType(type);		
		GameEngine.m_menuGUISystem.setItemNameDisplay(name);
	}

	public override bool Update()
	{
		// The base returns true when the current selection needs refreshing; only then is the name
		// looked up again.
		bool bRefreshCurrent = base.Update ();
		if (bRefreshCurrent)
		{
			updateItemNameDisplay();
		}

		return bRefreshCurrent;
	}
}
