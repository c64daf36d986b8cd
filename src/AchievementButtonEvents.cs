/*
 * Return button of the achievement screen: hides it, returns to pre-level selection, plays the
 * close sound.
 */
using UnityEngine;

public class AchievementButtonEvents : MonoBehaviour
{
	public void OnClickReturn()
	{
		AchievementSystem.m_GUI.hideGUI();
		GameEngine.m_stateMachine.changeState(GameEngine.m_statePreLevelSelection);

		GameEngine.m_audioSystem.playButtonClose();
	}
}
