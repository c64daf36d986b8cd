/*
 * Prompt GUI for aborting GIF recording: showGUI enables the canvas and then fills its first Text
 * child with the localized abort message and font, so createGUIPrefab must already have run.
 */
using UnityEngine;
using UnityEngine.UI;
public class PromptAbortGIFRecordingGUISystem : PromptGUISystem
{
    public PromptAbortGIFRecordingGUISystem(Camera camera)
    {
        base.Init("PromptAbortGIFRecordingGUI", camera);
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

        text.text = GameEngine.m_languageSystem.getAbortGIFRecordingText();

        GameEngine.m_languageSystem.setLanguageFont(text);
    }
}
