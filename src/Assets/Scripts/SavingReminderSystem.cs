/*
 * Holds one flag that records whether changes need saving: Init and clearChanges set it false,
 * notifyChanges sets it true, and checkChangesSavingRequired reads it. showReminderWindow builds a
 * new reminder GUI on the secondary camera on each call, replacing the reference in m_gui, then
 * creates and shows its prefab.
 */
using System;
using UnityEngine;

public class SavingReminderSystem
{
    //---------------------------------------------------------------------
    public SavingReminderGUISystem m_gui;   //-- prefab-instance
    public Boolean m_bSavingRequired;

    //-----------------------------------------------------
    public SavingReminderSystem()
    {
    }

    //-----------------------------------------------------
    public void Init()
    {
        m_bSavingRequired = false;
    }

    //-----------------------------------------------------
    public void showReminderWindow()
    {
        m_gui = new SavingReminderGUISystem(GameEngine.m_CameraSecondary);
        m_gui.createGUIPrefab();
        m_gui.showGUI();
    }

    //-----------------------------------------------------
    public void notifyChanges()
    {
        //-- raise flag for saving state at the end of the level ---
        m_bSavingRequired = true;
    }

    //-----------------------------------------------------
    public void clearChanges()
    {
        m_bSavingRequired = false;
    }

    //-----------------------------------------------------
    public Boolean checkChangesSavingRequired()
    {
        return m_bSavingRequired;
    }
}
