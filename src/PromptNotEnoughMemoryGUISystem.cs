/*
 * Prompt GUI for the not-enough-memory message, using only the base class behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromptNotEnoughMemoryGUISystem : PromptGUISystem
{
    public PromptNotEnoughMemoryGUISystem(Camera camera)
    {
        base.Init("PromptNotEnoughMemoryGUI", camera);
    }

}
