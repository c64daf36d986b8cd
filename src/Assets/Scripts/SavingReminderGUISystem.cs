using UnityEngine;
using UnityEngine.UI;

public class SavingReminderGUISystem : PromptGUISystem
{
    public SavingReminderGUISystem(Camera camera) : base()
    {
        // Uses the prefab named "SavingReminderGUI", rendered with the given camera.
        base.Init("SavingReminderGUI", camera);
    }

    // Override base class's member function
    public override void showGUI()
    {
        base.showGUI();
        // The text is refreshed after the base show, so it follows the current language on every
        // show.
        updateText();
    }

    public void updateText()
    {
        //- update the text content according to the current language setting
        Transform t = m_prefabGUI.transform;
        Text text = t.GetComponentInChildren<Text>();

        // With no Text child, the prefab's own text stays unchanged.
        if (text == null)
        {
            return;
        }

        string message = GameEngine.m_languageSystem.getSavingReminderText();
        text.text = message;
        GameEngine.m_languageSystem.setLanguageFont(text);
    }
}
