/*
 * Tutorial instruction prompt that uses only the base prompt behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
public class PromptTutorialInstructionGUISystem : PromptGUISystem
{
    public PromptTutorialInstructionGUISystem(Camera camera)
    {
        base.Init("PromptTutorialInstructionGUI", camera);
    }
}
