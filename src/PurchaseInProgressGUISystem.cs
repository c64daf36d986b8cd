/*
 * Prompt GUI for a pending purchase, loaded from the PromptPurchaseInProgressGUI resource; showGUI
 * enables the canvas, then writes the localized waiting message and font into the first Text
 * child.
 */
using UnityEngine;
using UnityEngine.UI;
public class PurchaseInProgressGUISystem : PromptGUISystem
{
    public PurchaseInProgressGUISystem(Camera camera)
    {
        base.Init("PromptPurchaseInProgressGUI", camera);
    }

    public override void showGUI()
    {
        base.showGUI();
        this.updateText();
    }
    public void updateText()
    {
        Transform m_transform = this.m_prefabGUI.transform;
        Text text = m_transform.GetComponentInChildren<Text>();

        if (text == null) return;

        text.text = GameEngine.m_languageSystem.getPurchaseWaitingText();

        GameEngine.m_languageSystem.setLanguageFont(text);
    }
}
