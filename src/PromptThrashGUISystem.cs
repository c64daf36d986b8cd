/*
 * Prompt GUI asking to confirm trashing; showGUI enables the canvas, then writes the localized
 * trash message and font into the first Text child.
 */
using UnityEngine;
using UnityEngine.UI;
public class PromptThrashGUISystem : PromptGUISystem
{
    public PromptThrashGUISystem(Camera camera)
    {
        base.Init("PromptThrashGUI", camera);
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

        text.text = GameEngine.m_languageSystem.getThrashPromptText();

        GameEngine.m_languageSystem.setLanguageFont(text);
    }
}
