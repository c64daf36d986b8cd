/*
 * Tutorial action guide prompt that uses only the base prompt behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
public class PromptTutorialActionGuideGUISystem : PromptGUISystem
{
    public PromptTutorialActionGuideGUISystem(Camera camera)
    {
        base.Init("PromptTutorialActionGuideGUI", camera);
    }
}
