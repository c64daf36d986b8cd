/*
 * Adds a cover box to each preloaded item display in the sliding list. The box is removed for
 * items the player owns and plays open or close animations for the others. Each prefab gets a
 * child named CoverBox, and every later step finds it by that name at the same index as the item
 * in m_itemList.
 */
using UnityEngine;
using System;

using Random = UnityEngine.Random;

public class SlideableCoverBoxSelectionSystem : SlideableSelectionSystem
{
    public GameObject m_prefab_cover_box;

    public SlideableCoverBoxSelectionSystem () : base()
    {
    }

    public virtual void loadCoverBoxPrefab(String resourceName)
    {
        m_prefab_cover_box = Resources.Load<GameObject>(resourceName);
    }

    //  override
    public override void preloadPrefabs()
    {
        base.preloadPrefabs();
        for (int i = 0; i < m_preload_prefabs.Count; i++)
        {
            // One cover box is instantiated per preloaded display, so loadCoverBoxPrefab must run
            // before this.
            GameObject go_cover_box = UnityEngine.Object.Instantiate<GameObject>(m_prefab_cover_box);
            go_cover_box.name = "CoverBox";
            go_cover_box.transform.SetParent(m_preload_prefabs[i].transform.root);
            go_cover_box.transform.localScale = Vector3.one;
            go_cover_box.transform.localRotation = Quaternion.identity;
            go_cover_box.transform.localPosition = Vector3.zero;
        }
    }

    public override void createItemDisplayList()
    {
        base.createItemDisplayList();

        for (int i = 0; i < m_itemList.Count; i++)
        {
            int itemType = m_itemList[i];
            if (GameEngine.m_playerSystem.checkItemExists(itemType))
            {
                // Owned items have their cover box destroyed, so openCoverBox and closeCoverBox
                // find nothing and return early for them.
                Transform tr_cover_box = m_preload_prefabs[i].transform.FindChild("CoverBox");
                if (m_preload_prefabs[i].transform.FindChild("CoverBox") != null)
                {
                    UnityEngine.Object.Destroy(tr_cover_box.gameObject);
                }
            }
        }
    }

    public virtual void openCoverBox(int selectionIndex)
    {
        Transform tr = m_preload_prefabs[selectionIndex].transform.FindChild("CoverBox");
        if (tr == null)
            return;
        // Plays the opening animation on the first Animator found under the box. ShopSystem calls
        // this after a successful purchase.
        tr.GetComponentInChildren<Animator>().Play("CoverBox_Open");
    }

    public virtual void closeCoverBox(int selectionIndex)
    {
        Transform tr = m_preload_prefabs[selectionIndex].transform.FindChild("CoverBox");
        if (tr == null)
            return;
        tr.GetComponentInChildren<Animator>().Play("CoverBox_Close");
    }

    public override int insertNewItemDisplay(int slideDirection)
    {
        int retVal = base.insertNewItemDisplay(slideDirection);
        // A negative result from the base class means no display was inserted.
        if (retVal < 0)
            return -1;
        Transform tr_cover_box = m_preload_prefabs[retVal].transform.FindChild("CoverBox");
        if (tr_cover_box)
        {
            int itemType = m_itemList[retVal];
            if (GameEngine.m_playerSystem.checkItemExists(itemType))
            {
                UnityEngine.Object.Destroy(tr_cover_box.gameObject);
            } else
            {
                Animator anim = tr_cover_box.GetComponentInChildren<Animator>();
                // Playing at normalized time 1.0 shows the box already fully closed, with no
                // visible closing animation.
                anim.Play("CoverBox_Close", 0, 1.0f);
            }
        }

        return retVal;
    }
}
