/*
 * Shows, hides, positions and fills the quit prompt, a scene object looked up with GameObject.Find
 * on every call instead of through a stored reference. Because Find skips inactive objects, hiding
 * only disables the Canvas, so later lookups still succeed. showGUI enables the canvas and then
 * refreshes the localized quit text and font.
 */
using UnityEngine;
using UnityEngine.UI;
public class PromptQuitGUISystem
{
    public PromptQuitGUISystem()
    {

    }

    public void setupGUIPosition()
    {
        float RATIO_WIDTH = 1.75F;
        float RATIO_HEIGHT = 1.75F;

        Transform m_transform = GameObject.Find("PromptQuitGUI").transform;

        float x = 0F;
        float y = 0F;
        m_transform.GetComponent<RectTransform>().position = new Vector3(x, y, -15);
    }

    public void hideGUI()
    {
        Transform m_transform = GameObject.Find("PromptQuitGUI").transform;
        m_transform.GetComponent<Canvas>().enabled = false;
    }
    public void showGUI()
    {
        Transform m_transform = GameObject.Find("PromptQuitGUI").transform;
        m_transform.GetComponent<Canvas>().enabled = true;


        updateText();
    }
    public void updateText()
    {
        Transform m_transform = GameObject.Find("PromptQuitGUI").transform;
        Text text = m_transform.GetComponentInChildren<Text>();

        text.text = GameEngine.m_languageSystem.getQuitPromptText();

        GameEngine.m_languageSystem.setLanguageFont(text);
    }
}
