/*
 * Tutorial-skip prompt GUI whose showText applies the language font and then puts the caller's
 * text on the first Text child, doing nothing if there is no prefab or no Text.
 */
using UnityEngine;
using UnityEngine.UI;
public class PromptTutorialSkipGUISystem : PromptGUISystem
{
    public PromptTutorialSkipGUISystem(Camera camera)
    {
        base.Init("PromptTutorialSkipGUI", camera);
    }
    public void showText(string text)
    {
        if (this.m_prefabGUI == null) return;

        Transform m_transform = this.m_prefabGUI.transform;
        Text textComponent = m_transform.GetComponentInChildren<Text>();

        if (textComponent == null) return;

        GameEngine.m_languageSystem.setLanguageFont(textComponent);
        textComponent.text = text;
    }
}
