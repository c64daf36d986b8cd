/*
 * Reward-specific carousel built on SlideableCoverBoxSelectionSystem. It moves the item list into
 * the preload list and refreshes the reward name label whenever the base update reports a change.
 */
using UnityEngine;

public class RewardSelectionSystem : SlideableCoverBoxSelectionSystem
{
    public RewardSelectionSystem()
    {

    }

    public override void Init(int nMaxItemDisplay, int nItemCategory, float itemWidth, float itemHeight, Vector3 displayPosition, Vector3 displayOrientation, Vector3 highlightPosition, float displayScale, float highlightScale, float highlightRotationSpeed, float cursorSensorMinY, float cursorSensorMaxY, float swipeDecayFactor)
    {
        base.Init(nMaxItemDisplay, nItemCategory, itemWidth, itemHeight, displayPosition, displayOrientation, highlightPosition, displayScale, highlightScale, highlightRotationSpeed, cursorSensorMinY, cursorSensorMaxY, swipeDecayFactor);
    }

    public override void loadPreloadObjectTypes()
    {
        // Every queued item type is copied to m_preload_primaryTypes, and then m_itemList is
        // cleared, leaving the preload list as the only holder.
        for (int i = 0; i < m_itemList.Count; i++)
        {
            m_preload_primaryTypes.Add(m_itemList[i]);
        }

        m_itemList.Clear();
    }

    public void updateItemTextDisplay()
    {
        // m_currentSelection must be a valid index into m_itemList, so an empty list cannot be
        // displayed.
        int itemType = m_itemList[m_currentSelection];
        string itemName = GameEngine.m_designerSystem.getObjectNameByType(itemType);
        string itemDesc = GameEngine.m_designerSystem.getObjectDescriptionByType(itemType);

        GameEngine.m_rewardSystem.m_GUI.setItemDisplayName(itemName);
    }

    override public bool Update()
    {
        bool bUpdated = false;

        bUpdated = base.Update();

        // The label changes only on frames where base.Update returns true.
        if (bUpdated)
        {
            updateItemTextDisplay();
        }

        return bUpdated;
    }

}
