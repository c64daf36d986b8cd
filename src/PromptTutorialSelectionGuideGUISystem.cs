/*
 * Tutorial selection guide prompt that uses only the base prompt behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
public class PromptTutorialSelectionGuideGUISystem : PromptGUISystem
{
    public PromptTutorialSelectionGuideGUISystem(Camera camera)
    {
        base.Init("PromptTutorialSelectionGuideGUI", camera);
    }
}
