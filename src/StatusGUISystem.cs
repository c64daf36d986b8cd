/*
 * Runs a status panel with three labels, People, Chest and Height, found by child name under the
 * panel that the base class builds. The setters write label text. The activate methods start a
 * per-label countdown, and each Update call turns it into a pulsing scale, restoring normal size
 * when the count reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatusGUISystem : PromptGUISystem
{
    //++++++++++++++++++
    public bool m_bHighlightHuman;
    public bool m_bHighlightChest;
    public bool m_bHighlightHeight;

    public int m_highlight_timer_human;
    public int m_highlight_timer_chest;
    public int m_highlight_timer_height;
    public int m_highlight_duration;
    //+++++++++++++
    public StatusGUISystem(Camera camera)
    {
        base.Init("StatusGUI", camera);
        // A pulse lasts 60 Update calls.
        m_highlight_duration =60;
    }
    //=================
    public void setupGUIPosition()
    {
        float scale = 1.75F;
        float guiHeight = 1.75F;
        Transform m_panel = m_prefabGUI.transform;
        float posX = 0;
        // Centers the panel horizontally half a panel height (0.875 units) below the top of the
        // native half-resolution view, at z -15.
        float posY = PixelPerfectCamera.nativeHalfResolution.y - guiHeight * 0.5F;
        m_panel.GetComponent<RectTransform>().position = new Vector3(posX, posY, -15);
    }
    //==========================
    public void setPeopleText(string text)
    {
        if (m_prefabGUI == null) return;

        // Each setter does nothing if the panel was never created; otherwise the named child must
        // exist, and the text goes to its first Text component.
        Transform selected = m_prefabGUI.transform.FindChild("People");
        selected.GetComponentInChildren<Text>().text = text;
    }
    //==========================
    public void setChestText(string text)
    {
        if (m_prefabGUI == null) return;

        Transform selected = m_prefabGUI.transform.FindChild("Chest");
        selected.GetComponentInChildren<Text>().text = text;
    }
    //==========================
    public void setHeightText(string text)
    {
        if (m_prefabGUI == null) return;

        Transform selected = m_prefabGUI.transform.FindChild("Height");
        // The height label gets a " M" suffix, e.g. "12" becomes "12 M".
        selected.GetComponentInChildren<Text>().text = text + " M";
    }
    //===============================
    public void activateHighlightHuman()
    {
        // Activating again restarts the countdown from the full duration.
        m_bHighlightHuman = true;
        m_highlight_timer_human = m_highlight_duration;
    }
    //================================
    public void activateHighlightChests()
    {
        m_bHighlightChest = true;
        m_highlight_timer_chest = m_highlight_duration;
    }
    //================================
    public void activateHighlightHeight()
    {
        m_bHighlightHeight = true;
        m_highlight_timer_height = m_highlight_duration;
    }
    /// <summary>
    /// Stops all pulses at once but leaves label scales as they are.
    /// </summary>
    public void resetAllHighlights()
    {
        m_bHighlightHuman = false;
        m_bHighlightChest = false;
        m_bHighlightHeight = false;

        m_highlight_timer_human = 0;
        m_highlight_timer_chest = 0;
        m_highlight_timer_height = 0;
    }
    //+++++++++++++++
    public void Update()
    {
        if (m_prefabGUI == null) return;
        Transform m_panel = m_prefabGUI.transform;

        // The timer counts from 60 down to 0. The scale is 1 + 0.5 * sin(10 * m_sinTable[timer]),
        // so it stays between 0.5 and 1.5 times normal.
        if (m_highlight_timer_human > 0)
        {
            m_highlight_timer_human--;
            float x = 10.0F;
            float value = GameEngine.m_sinTable[m_highlight_timer_human] * x;

            Transform target = m_panel.FindChild("People");
            target.localScale = Vector3.one * Mathf.Sin(value) * 0.5F + Vector3.one;

            // On the last step the flag clears and the scale goes back to exactly 1.
            if (m_highlight_timer_human <= 0)
            {
                m_bHighlightHuman = false;
                m_highlight_timer_human = 0;
                target.localScale = Vector3.one;
            }
        }

        // Same pulse for the Chest label, then the Height label below.
        if (m_highlight_timer_chest > 0)
        {
            m_highlight_timer_chest--;
            float x = 10.0F;
            float value = GameEngine.m_sinTable[m_highlight_timer_chest] * x;

            Transform target = m_panel.FindChild("Chest");
            target.localScale = Vector3.one * Mathf.Sin(value) * 0.5F + Vector3.one;

            if (m_highlight_timer_chest <= 0)
            {
                m_bHighlightChest = false;
                m_highlight_timer_chest = 0;
                target.localScale = Vector3.one;
            }
        }

        if (m_highlight_timer_height > 0)
        {
            m_highlight_timer_height--;
            float x = 10.0F;
            float value = GameEngine.m_sinTable[m_highlight_timer_height] * x;

            Transform target = m_panel.FindChild("Height");
            target.localScale = Vector3.one * Mathf.Sin(value) * 0.5F + Vector3.one;

            if (m_highlight_timer_height <= 0)
            {
                m_bHighlightHeight = false;
                m_highlight_timer_height = 0;
                target.localScale = Vector3.one;
            }
        }
    }
}
