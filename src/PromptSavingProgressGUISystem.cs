/*
 * Prompt GUI shown while saving; showGUI enables the canvas, then writes the localized saving
 * message and font into the first Text child.
 */
using UnityEngine;
using UnityEngine.UI;
public class PromptSavingProgressGUISystem : PromptGUISystem
{
    public PromptSavingProgressGUISystem(Camera camera)
    {
        base.Init("PromptSavingProgressGUI", camera);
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

        text.text = GameEngine.m_languageSystem.getSavingDataText();

        GameEngine.m_languageSystem.setLanguageFont(text);
    }
}
