/*
 * Handlers for the two buttons of a recording prompt: both play the close sound, move from the
 * waiting-for-recording state to level completed if that state is current, and destroy the
 * prompt's root object.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Random=UnityEngine.Random;


public class GIFRecorderButtonEvents : MonoBehaviour
{
    public void OnClickYes()
    {
        GameEngine.m_audioSystem.playButtonClose();
        
		if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateWaitingForRecording )
		{
			GameEngine.m_stateMachine.changeState( GameEngine.m_stateLevelCompleted, null);
		}

        Destroy( transform.root.gameObject);
    }


    public void OnClickCancel()
    {
        // Cancel also stops all recorder work before the state change.
        GameEngine.m_recorder.CancelAll();
        GameEngine.m_audioSystem.playButtonClose();
		
		if (GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateWaitingForRecording)
		{
			GameEngine.m_stateMachine.changeState( GameEngine.m_stateLevelCompleted, null);
		}
        Destroy( transform.root.gameObject);
    }
}
