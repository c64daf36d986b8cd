/*
 * Prompt GUI asking whether to overwrite a file; showGUI enables the canvas, then sets the first
 * Text child to the localized overwrite message and font.
 */
using UnityEngine;
using UnityEngine.UI;
public class PromptSaveGUISystem : PromptGUISystem
{
    public PromptSaveGUISystem(Camera camera)
    {
        base.Init("PromptSaveGUI", camera);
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

        text.text = GameEngine.m_languageSystem.getOverwriteFileText();

        GameEngine.m_languageSystem.setLanguageFont(text);
    }
}
