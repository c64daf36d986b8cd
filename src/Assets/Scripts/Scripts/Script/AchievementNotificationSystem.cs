/*
 * Shows a single achievement popup built from the "AchievementNotification" prefab through
 * PromptGUISystem. AchievementSystem.unlockOfflineAchievementByType calls these members in order:
 * createGUIPrefab, setupGUIPosition, showGUI, showAchievementType, then setContentText. Each
 * setter here returns without doing anything while m_prefabGUI is null, so createGUIPrefab must
 * run before them for any change to show. The icon and title are found by the child names "Icon"
 * and "Title" under the prefab's root transform.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementNotificationSystem : PromptGUISystem
{
	/// <summary>
	/// The prefab name and camera go to the base class through Init. The constructor itself does
	/// not create the prefab instance.
	/// </summary>
	public AchievementNotificationSystem( Camera camera )
	{
		base.Init("AchievementNotification", camera);
	}
	
	public void setupGUIPosition()
	{
		if(m_prefabGUI == null)
		{
			return;
		}
		
		Transform transformMessageBox = m_prefabGUI.transform;
		
        // Sets the popup's world position to 2.5 units straight up from the origin. The camera
        // passed to the constructor is not used here.
        transformMessageBox.transform.position = Vector3.up * 2.5f;
	}
	
	/// <summary>
	/// Only forwards to the base class, so showing behaves exactly as in PromptGUISystem.
	/// </summary>
	public override void showGUI()
	{
		base.showGUI();
	}
	
	public void setContentText(string content)
	{		
		if(m_prefabGUI == null)
		{
			return;
		}
		
		Transform transformMessageBox = m_prefabGUI.transform;
		
		Text textTitle = transformMessageBox.FindChild("Title").GetComponent<Text>();
		if(textTitle == null)
		{
			return;
		}
		
		// The text is set before the language system applies its font to the same Text component.
		textTitle.text = content;
		
		GameEngine.m_languageSystem.setLanguageFont( textTitle );
	}
	
	public void showAchievementType(int achievementType)
	{
		if(m_prefabGUI == null)
		{
			return;
		}
		
		Transform transformMessageBox = m_prefabGUI.transform;
		
		// Each achievement constant loads the sprite with the matching "achievement_" name from
		// Resources, except the boys brigade, which loads "achievement_boybrigade". A value that
		// matches no constant leaves the icon sprite as it was.
		if(achievementType == AchievementSystem.ACHIEVEMENT_LITTLE_PILOT)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_little_pilot");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_EAGLE_PILOT)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_eagle_pilot");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_CHIEF_PILOT)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_chief_pilot");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_ROYAL_PILOT)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_royal_pilot");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_ASTRONAUT)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_astronaut");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_ALIEN)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_alien");
		}
		
		
		else if(achievementType == AchievementSystem.ACHIEVEMENT_LITTLE_TOWNIE)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_little_townie");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_BIG_TOWNIE)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_big_townie");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_RICH_KID)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_rich_kid");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_RICH_DAD)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_rich_dad");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_MARSHAL)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_marshal");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_MR_PRESIDENT)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_mr_president");
		}
		
		
		else if(achievementType == AchievementSystem.ACHIEVEMENT_BRAVE_CITIZEN)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_brave_citizen");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_BOYS_BRIGADE)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_boybrigade");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_SCOUT)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_scout");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_CAPTAIN)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_captain");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_COLONEL)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_colonel");
		}
		else if(achievementType == AchievementSystem.ACHIEVEMENT_GENERAL)
		{
			transformMessageBox.FindChild("Icon").GetComponent<Image>().sprite = Resources.Load<Sprite>("achievement_general");
		}
	}
}
