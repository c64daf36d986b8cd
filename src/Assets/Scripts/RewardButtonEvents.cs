/*
 * Claim button handler: switches the reward state machine to its claim state and plays the chest
 * sound.
 */
using UnityEngine;

public class RewardButtonEvents : MonoBehaviour
{
    public RewardButtonEvents()
    {

    }

    public void OnClickClaimReward()
    {
        GameEngine.m_rewardSystem.m_stateMachine.changeState(GameEngine.m_rewardSystem.m_stateClaimReward, null);
        GameEngine.m_audioSystem.playChestGetItem();
    }
}
