/*
 * Prompt GUI shown when there is not enough space to load; showGUI enables the canvas, then writes
 * the localized message and font into the first Text child.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromptNotEnoughSpaceGUISystem : PromptGUISystem
{
    public PromptNotEnoughSpaceGUISystem(Camera camera)
    {
        base.Init("PromptNotEnoughSpaceGUI", camera);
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

        text.text = GameEngine.m_languageSystem.getNotEnoughSpaceToLoadText();

        GameEngine.m_languageSystem.setLanguageFont(text);
    }
}
