/*
 * Yes button of the restore-purchased prompt: plays the close sound and destroys the prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class PromptRestorePurchasedButtonEvents : MonoBehaviour
{
    public void OnClickYes()
    {
        GameEngine.m_audioSystem.playButtonClose();
        Destroy(this.transform.root.gameObject);
    }
}
