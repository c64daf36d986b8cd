/*
 * Prompt GUI for restored purchases. showGUI only enables the canvas; the message comes from the
 * caller through setContentText, which writes it into the first Text child and then applies the
 * language font.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public class PromptRestorePurchasedGUISystem : PromptGUISystem
{
    public PromptRestorePurchasedGUISystem(Camera camera)
    {
        base.Init("PromptRestorePurchasedGUI", camera);
    }

    public override void showGUI()
    {
        base.showGUI();

    }
    public void setContentText(String content)
    {
        Transform m_transform = this.m_prefabGUI.transform;
        Text text = m_transform.GetComponentInChildren<Text>();

        if (text == null) return;

        text.text = content;

        GameEngine.m_languageSystem.setLanguageFont(text);
    }
}
