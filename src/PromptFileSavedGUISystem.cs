/*
 * Prompt GUI that confirms a save: showGUI enables the canvas, then sets the first Text child to
 * the localized file-saved message and applies the language font.
 */
using UnityEngine;
using UnityEngine.UI;
public class PromptFileSavedGUISystem : PromptGUISystem
{
    public PromptFileSavedGUISystem(Camera camera)
    {
        base.Init("PromptFileSavedGUI", camera);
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

        text.text = GameEngine.m_languageSystem.getFileSavedText();

        GameEngine.m_languageSystem.setLanguageFont(text);
    }
}
