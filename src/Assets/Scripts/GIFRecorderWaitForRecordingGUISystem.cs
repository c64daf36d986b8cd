/*
 * Prompt shown while a recording is made: it loads the PromptWaitForRecordingGUI prefab, sets the
 * localized waiting text and its font when shown, and sizes a progress bar as the recording
 * advances.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Random=UnityEngine.Random;
using UnityEngine.UI;


public class GIFRecorderWaitForRecordingGUISystem : PromptGUISystem
{
    public GIFRecorderWaitForRecordingGUISystem( Camera camera)
    {
        Init("PromptWaitForRecordingGUI", camera);
    }

    public void setupGUIPosition()
    {
        // Modes 10, 100 and 1 all use (0, 0, -20); other modes keep the prefab's position.
        if ( GameEngine.m_system_screen_use_mode == 10 )
        {
            m_prefabGUI.transform.position = new Vector3(0,0,-20);
        }
        else if ( GameEngine.m_system_screen_use_mode == 100 )
        {
         	m_prefabGUI.transform.position = new Vector3(0,0,-20);
        }
        else if ( GameEngine.m_system_screen_use_mode == 1 )
        {
			m_prefabGUI.transform.position = new Vector3(0,0,-20);
		}
    }

    public override void showGUI() 
    {
        base.showGUI();
        updateText();
    }
    
    public void updateText()
    {
        Transform transform = m_prefabGUI.transform;
        Text text = transform.GetComponentInChildren<Text>();
       
        if (text == null)
        {
            return;
        }
        
		text.text = GameEngine.m_languageSystem.getGIFWaitForRecordingText();
        GameEngine.m_languageSystem.setLanguageFont(text);
    }

    /// <summary>
    /// The bar is scaled on x only, so progress 0.5 draws it at half width; the value is used as
    /// given, with no clamp.
    /// </summary>
    public void setRecorderProgress(float progress)
    {
        // Calls made before the prefab exists are ignored.
        if (m_prefabGUI == null)
        {
            return;
        }
        
        Transform transform = m_prefabGUI.transform.FindChild("ProgressBar_Recorder") ;
        transform.localScale = new Vector3(progress,1,1);
    }
}
