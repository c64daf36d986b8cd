/*
 * Creates the reward panel from the "UnlockItemRewardGUI" resource, renders its canvas through the
 * secondary camera, and lays out its root and three children from the native half resolution. The
 * other methods set the reward name and enable, disable or destroy the canvas. They do nothing
 * until createGUIPrefab has run.
 */
using UnityEngine;

using UnityEngine.UI;

public class UnlockItemRewardGUISystem
{
	public GameObject m_prefabGUI;
	
	public UnlockItemRewardGUISystem()
	{
	}
	
	public void createGUIPrefab()
	{
		GameObject prefabGUI = Resources.Load<GameObject>("UnlockItemRewardGUI");
		m_prefabGUI = GameObject.Instantiate(prefabGUI) as GameObject;
		m_prefabGUI.transform.position = Vector3.zero;
		m_prefabGUI.transform.rotation = Quaternion.identity;
		m_prefabGUI.GetComponent<Canvas>().worldCamera = GameEngine.m_CameraSecondary;
		
		setupGUIPosition();
	}
	
	public void setupGUIPosition()
	{
		float guiWidth = 1.75f;
		float guiHeight = 1.75f;
		
		// Setup Prefab GUI's position
		Transform t;
		t = m_prefabGUI.transform;
		
		
		// Anchor
		{
			// Setup base GUI
			float posX = (-PixelPerfectCamera.nativeHalfResolution.x) + guiWidth*0.5f;
			// The root is offset from the bottom-left corner by half the 1.75 panel size on each
			// axis, at z -4.
			float posY = (-PixelPerfectCamera.nativeHalfResolution.y) + guiHeight*0.5f;
			t.GetComponent<RectTransform>().position = new Vector3(posX, posY, -4f);
			
			// Setup RewardName
			Vector3 rewardNameLocPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x-guiWidth*0.5f, PixelPerfectCamera.nativeHalfResolution.y-guiHeight*1.7f, 0f);
			// RewardName, Button_Ok and Background use an x of half width minus 0.875. This
			// cancels the root's x of minus half width plus 0.875, so with an unscaled root they
			// land at x = 0.
			t.FindChild ("RewardName").GetComponent<RectTransform>().localPosition = rewardNameLocPos;
		
			// Setup Button_Ok
			Vector3 bottonOkLocalPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x-guiWidth*0.5f, guiHeight*0.25f, 0f);
			t.FindChild ("Button_Ok").GetComponent<RectTransform>().localPosition = bottonOkLocalPos;
			
			// Setup Background
			Vector3 backgroundLocalPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x-guiWidth*0.5f, PixelPerfectCamera.nativeHalfResolution.y-guiHeight*0.5f, 0f);
			t.FindChild ("Background").GetComponent<RectTransform>().localPosition = backgroundLocalPos;
		}
	}
	
	public void setItemDisplayName(string text)
	{
		Transform t = m_prefabGUI.transform;
		
		Text component = t.FindChild("RewardName").GetComponent<Text>();
		component.text = text;
		
		// Set Text Font
		GameEngine.m_languageSystem.setLanguageFont(component);
	}
	
	public void hideGUI()
	{
		if(m_prefabGUI == null)
		{
			return;
		}
		
		Transform t = m_prefabGUI.transform;
		t.GetComponent<Canvas>().enabled = false;
	}
	
	public void showGUI()
	{
		if(m_prefabGUI == null)
		{
			return;
		}
		
		Transform t = m_prefabGUI.transform;
		t.GetComponent<Canvas>().enabled = true;
	}
	
	public void destroyGUI()
	{
		if(m_prefabGUI == null)
		{
			return;
		}
		
		// Destroy leaves the field pointing at the destroyed object. Once destruction takes
		// effect, Unity compares that object equal to null, so later hide and show calls return
		// early.
		GameObject.Destroy(m_prefabGUI.gameObject);
		
	}
}
