/*
 * Yes button of the purchase-in-progress prompt: plays the close sound and destroys the prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseInProgressButtonEvents : MonoBehaviour
{
    public void OnClickYes()
    {
        GameEngine.m_audioSystem.playButtonClose();
        Destroy(this.transform.root.gameObject);
    }
}
