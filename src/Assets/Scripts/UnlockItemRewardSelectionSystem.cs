/*
 * Specialises the slideable item carousel for the reward screen. The item list is moved into the
 * preload types, and terrain items are shrunk before the base class builds the display. Each
 * update that reports a newly shown item refreshes the reward name on the panel.
 */
using UnityEngine;

public class UnlockItemRewardSelectionSystem: SlideableSelectionSystem
{
	public UnlockItemRewardSelectionSystem()
	{

	}
	
	public override void Init(int nMaxItemDisplay, int nItemCategory, float itemWidth, float itemHeight, 
									Vector3 displayPosition, Vector3 displayOrientation, Vector3 highlightPosition,
									float displayScale, float highlightScale, float highlightRotationSpeed,
									float cursorSensorMinY, float cursorSensorMaxY,
									float swipeDecayFactor)
	{
		base.Init(nMaxItemDisplay, nItemCategory, itemWidth, itemHeight, 
				displayPosition, displayOrientation, highlightPosition,
				displayScale, highlightScale, highlightRotationSpeed,
				cursorSensorMinY, cursorSensorMaxY,
				swipeDecayFactor);
	}

	
	public override void loadPreloadObjectTypes()
	{
		// Moves every listed type into the preload list and then clears the list, so the item list
		// is empty after this call.
		for(int i=0;i<m_itemList.Count;i++)
		{
			m_preload_primaryTypes.Add(m_itemList[i]);
		}
		
		// Clear item list that needs to be preloaded
		m_itemList.Clear();
	}
	
	public override void createItemDisplayList()
	{
		// Terrain visuals are set to 80 for display here; UnlockItemRewardSystem.recoverItemScale
		// sets them back to 1000.
		float smallItemScaleFactor = 80f;
		
		int itemPhysicsType = 0;
		for(int i=0;i<m_itemList.Count;i++)
		{
			itemPhysicsType = GameEngine.m_designerSystem.getPhysicsTypeByObjectType(m_itemList[i]);
			if(itemPhysicsType == DesignerSystem.PHYSICS_TYPE_TERRAIN)
			{
				getPreloadedPrefab(m_itemList[i]).transform.FindChild("Visual").localScale = Vector3.one * smallItemScaleFactor;
			}
		}		
		
		base.createItemDisplayList ();
	}
	
	public void updateItemTextDisplay()
	{
		// Reads the current selection, so it needs a valid index into m_itemList.
		int itemPrimaryType = m_itemList[m_currentSelection];
		
		string objName = GameEngine.m_designerSystem.getObjectNameByType(itemPrimaryType);
		string objDesc = GameEngine.m_designerSystem.getObjectDescriptionByType(itemPrimaryType);

		GameEngine.m_unlockItemRewardSystem.m_GUI.setItemDisplayName(objName);
	}
	
	public override bool Update()
	{
		bool bShowItem = false;
		bShowItem = base.Update();
		
		if(bShowItem)
		{
			updateItemTextDisplay();
		}
		
		return bShowItem;
	}
}
