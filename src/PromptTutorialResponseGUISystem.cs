/*
 * Tutorial response prompt that uses only the base prompt behaviour.
 */
using UnityEngine;
using UnityEngine.UI;
public class PromptTutorialResponseGUISystem : PromptGUISystem
{
    public PromptTutorialResponseGUISystem(Camera camera)
    {
        base.Init("PromptTutorialResponseGUI", camera);
    }
}
