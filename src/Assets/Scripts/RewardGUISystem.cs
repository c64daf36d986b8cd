/*
 * Owns the reward screen canvas. createGUIPrefab instantiates the RewardGUI resource, binds it to
 * the secondary camera and lays out its children. After that the other methods show, hide, relabel
 * or destroy it. hideGUI, showGUI and destroyGUI return quietly before the prefab exists, while
 * setupGUIPosition, setItemDisplayName and hideClaimButton require it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardGUISystem
{
    public GameObject m_prefabGUI;

    public RewardGUISystem()
    {

    }

    public void createGUIPrefab()
    {
        GameObject prefabGUI = (GameObject)Resources.Load("RewardGUI", typeof(GameObject));
        m_prefabGUI = (GameObject)Object.Instantiate(prefabGUI);
        m_prefabGUI.transform.position = Vector3.zero;
        m_prefabGUI.transform.rotation = Quaternion.identity;
        m_prefabGUI.GetComponent<Canvas>().worldCamera = GameEngine.m_CameraSecondary;

        setupGUIPosition();
    }

    public void setupGUIPosition()
    {
        float width = 1.75f;
        float height = 1.75f;

        Transform mainTransform = m_prefabGUI.transform;

        // The root is placed half a 1.75 box in from the left and bottom native half-resolution
        // edges, at z -4.
        float x = -PixelPerfectCamera.nativeHalfResolution.x + width * 0.5f;
        float y = -PixelPerfectCamera.nativeHalfResolution.y + height * 0.5f;
        mainTransform.GetComponent<RectTransform>().position = new Vector3(x, y, -4.0f);

        // Child offsets are measured from the half-resolution extents; with a half-resolution of
        // (8, 4.5) the background goes to (7.125, 3.625), the name to (7.125, 1.525) and the
        // button to (7.125, 0.4375).
        Vector3 rewardPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - width * 0.5f, PixelPerfectCamera.nativeHalfResolution.y - height * 1.70f, 0);
        Vector3 claimButtonPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - width * 0.5f, height * 0.25f, 0);
        Vector3 backgroundPosition = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - width * 0.5f, PixelPerfectCamera.nativeHalfResolution.y - height * 0.5f, 0);

        mainTransform.FindChild("RewardName").GetComponent<RectTransform>().localPosition = rewardPosition;
        mainTransform.FindChild("Button_Claim").GetComponent<RectTransform>().localPosition = claimButtonPosition;
        mainTransform.FindChild("Background").GetComponent<RectTransform>().localPosition = backgroundPosition;
    }

    public void setItemDisplayName(string text)
    {
        Transform mainTransform = m_prefabGUI.transform;
        Text itemText = mainTransform.FindChild("RewardName").GetComponent<Text>();
        itemText.text = text;

        // After the text is set, the language system applies its font to the label.
        GameEngine.m_languageSystem.setLanguageFont(itemText);
    }

    public void hideClaimButton()
    {
        Transform mainTransform = m_prefabGUI.transform;

        // Both the Image and the Button component are disabled, which hides the button and stops
        // clicks while its object stays in place.
        mainTransform.FindChild("Button_Claim").GetComponent<Image>().enabled = false;
        mainTransform.FindChild("Button_Claim").GetComponent<Button>().enabled = false;

    }

    public void hideGUI()
    {
        if (this.m_prefabGUI == null)
            return;

        Transform mainTransform = m_prefabGUI.transform;
        // Only the Canvas component is toggled, so the object, its children and their layout
        // survive a hide and show.
        mainTransform.GetComponent<Canvas>().enabled = false;
    }

    public void showGUI()
    {
        if (this.m_prefabGUI == null)
            return;

        Transform mainTransform = m_prefabGUI.transform;
        mainTransform.GetComponent<Canvas>().enabled = true;
    }

    public void destroyGUI()
    {
        if (this.m_prefabGUI == null)
            return;

        Object.Destroy(m_prefabGUI.gameObject);
    }
}
