/*
 * Shows the achievement screen: an 18-icon grid in rows of six, a title and a career-stats line,
 * on the GUI that PromptGUISystem sets up under the name "AchievementGUI". loadResources fills two
 * parallel lists, achievement type numbers and their sprites, index for index, and the other
 * methods walk them by that index, so it has to run before setupGUIPosition or
 * UpdateAchievementDisplay, since both lists are null until then. setupGUIPosition places the
 * window and its children, showGUI refreshes the texts, and UpdateAchievementDisplay switches each
 * icon and caption between locked and unlocked. setupGUIPosition, updateText and
 * UpdateAchievementDisplay return at once while m_prefabGUI is null.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class AchievementGUISystem : PromptGUISystem
{
	/// <summary>
	/// The 18 types that loadResources adds fill three rows exactly; a seventh type in a group
	/// would spill into the next row.
	/// </summary>
	public const int ACHIEVEMENT_COLUMNS = 6;

	/// <summary>
	/// Shown in place of an achievement's own icon while it is locked.
	/// </summary>
	public Sprite m_sprite_locked;
	/// <summary>
	/// Kept in step with m_sprite_achievements: the sprite at index i belongs to the type at index
	/// i.
	/// </summary>
	public List<int> m_achievementTypes;
	public List<Sprite> m_sprite_achievements;

	public AchievementGUISystem( Camera camera )
	{
		// Only names the GUI and passes the camera; the lists are not created here.
		base.Init("AchievementGUI", camera);
	}

	public void loadResources()
	{
		// Resources.Load gives null for a missing asset, and that null is what locked icons would
		// then get.
		m_sprite_locked = Resources.Load<Sprite>("achievement_locked");

		// Both lists are replaced, so calling loadResources again starts from empty instead of
		// adding duplicates.
		m_achievementTypes = new List<int>();
		m_sprite_achievements = new List<Sprite>();

		// fly height
		addAchievement(AchievementSystem.ACHIEVEMENT_LITTLE_PILOT, "achievement_little_pilot");
		addAchievement(AchievementSystem.ACHIEVEMENT_EAGLE_PILOT, "achievement_eagle_pilot");
		addAchievement(AchievementSystem.ACHIEVEMENT_CHIEF_PILOT, "achievement_chief_pilot");
		addAchievement(AchievementSystem.ACHIEVEMENT_ROYAL_PILOT, "achievement_royal_pilot");
		addAchievement(AchievementSystem.ACHIEVEMENT_ASTRONAUT, "achievement_astronaut");
		addAchievement(AchievementSystem.ACHIEVEMENT_ALIEN, "achievement_alien");

		// money earned
		addAchievement(AchievementSystem.ACHIEVEMENT_LITTLE_TOWNIE, "achievement_little_townie");
		addAchievement(AchievementSystem.ACHIEVEMENT_BIG_TOWNIE, "achievement_big_townie");
		addAchievement(AchievementSystem.ACHIEVEMENT_RICH_KID, "achievement_rich_kid");
		addAchievement(AchievementSystem.ACHIEVEMENT_RICH_DAD, "achievement_rich_dad");
		addAchievement(AchievementSystem.ACHIEVEMENT_MARSHAL, "achievement_marshal");
		addAchievement(AchievementSystem.ACHIEVEMENT_MR_PRESIDENT, "achievement_mr_president");

		// rescued citizen
		addAchievement(AchievementSystem.ACHIEVEMENT_BRAVE_CITIZEN, "achievement_brave_citizen");
		addAchievement(AchievementSystem.ACHIEVEMENT_BOYS_BRIGADE, "achievement_boybrigade");
		addAchievement(AchievementSystem.ACHIEVEMENT_SCOUT, "achievement_scout");
		addAchievement(AchievementSystem.ACHIEVEMENT_CAPTAIN, "achievement_captain");
		addAchievement(AchievementSystem.ACHIEVEMENT_COLONEL, "achievement_colonel");
		addAchievement(AchievementSystem.ACHIEVEMENT_GENERAL, "achievement_general");
	}

	/// <summary>
	/// Adds to both lists in one step, which keeps their indices paired; the sprite is loaded by
	/// name now, not when the screen is shown.
	/// </summary>
	public void addAchievement(int achievementType, string spriteName)
	{
		m_achievementTypes.Add( achievementType );
		m_sprite_achievements.Add( Resources.Load<Sprite>(spriteName) );
	}

	public void setupGUIPosition()
	{
		if(m_prefabGUI == null)
		{
			return;
		}

		// Each icon cell is 1.75 units square in PixelPerfectCamera's native-resolution space.
		float cellWidth = 1.75f;
		float cellHeight = 1.75f;

		Transform transformWindow = m_prefabGUI.transform;

		// screen position
		float windowX = -PixelPerfectCamera.nativeHalfResolution.x + cellWidth * 0.5f;
		float windowY = -PixelPerfectCamera.nativeHalfResolution.y + cellHeight * 0.5f;
		transformWindow.GetComponent<RectTransform>().position = new Vector3( windowX, windowY, -20.0f );

		// background and title within the bounds of the canvas
		Vector3 backgroundPosition = new Vector3(
			PixelPerfectCamera.nativeHalfResolution.x - cellWidth * 0.5f,
			PixelPerfectCamera.nativeHalfResolution.y - cellHeight * 0.5f,
			0.0f
		);
		// These offsets are the negatives of the window's own, so with no rotation or scale on the
		// window the background's centre lands on (0, 0).
		transformWindow.FindChild("Background").GetComponent<RectTransform>().localPosition = backgroundPosition;

		// Relative to the window the title's y is full height minus 2.275; added to the window's y
		// that puts it 1.4 units below the top edge.
		Vector3 titlePosition = new Vector3(
			PixelPerfectCamera.nativeHalfResolution.x - cellWidth * 0.5f,
			PixelPerfectCamera.nativeResolution.y - cellHeight * 1.3f,
			0.0f
		);
		transformWindow.FindChild("Title").GetComponent<RectTransform>().localPosition = titlePosition;

		// one row for each criteria: fly height, money earned, rescued citizen
		for(int i = 0; i < m_achievementTypes.Count; i ++)
		{
			// Index to grid cell: i = 7 gives column 1, row 1, the second icon of the money row.
			int column = i % ACHIEVEMENT_COLUMNS;
			int row = i / ACHIEVEMENT_COLUMNS;

			// The column offset (column - 2.5) cells centres the six columns on the background:
			// column 0 lands 4.375 units left of centre and column 5 as far right; each row drops
			// one cell, the first starting 2.5 cells below the top.
			Vector3 achievementPosition = new Vector3(
				PixelPerfectCamera.nativeHalfResolution.x - cellWidth * 0.5f + (column - (ACHIEVEMENT_COLUMNS - 1) * 0.5f) * cellWidth,
				PixelPerfectCamera.nativeResolution.y - cellHeight * 2.5f - row * cellHeight,
				0.0f
			);
			// Needs a child named Achievement_ followed by the type number for every listed type;
			// FindChild gives null for a missing one, and this line then throws.
			transformWindow.FindChild("Achievement_" + m_achievementTypes[i]).GetComponent<RectTransform>().localPosition = achievementPosition;
		}
	}

	public override void showGUI()
	{
		// The texts are rewritten on every show, so a language change made since the last show is
		// picked up; icons are left to UpdateAchievementDisplay.
		base.showGUI();
		updateText();
	}

	public void updateText()
	{
		if(m_prefabGUI == null)
		{
			return;
		}

		Text textTitle = m_prefabGUI.transform.FindChild("Title").GetComponent<Text>();
		// A Title without a Text component ends the method before CareerStats is touched.
		if(textTitle == null)
		{
			return;
		}

		textTitle.text = GameEngine.m_languageSystem.getAchievementTitle();

		GameEngine.m_languageSystem.setLanguageFont( textTitle );

		// career stats: people rescued, coins earned
		Text textCareerStats = m_prefabGUI.transform.FindChild("CareerStats").GetComponent<Text>();
		// The career-stats line comes whole from LanguageSystem; this class does no counting of
		// its own.
		textCareerStats.text = GameEngine.m_languageSystem.getCareerStatsText();

		GameEngine.m_languageSystem.setLanguageFont( textCareerStats );
	}

	public void UpdateAchievementDisplay()
	{
		if(m_prefabGUI == null)
		{
			return;
		}

		Transform transformWindow = m_prefabGUI.transform;

		for(int i = 0; i < m_achievementTypes.Count; i ++)
		{
			int achievementType = m_achievementTypes[i];
			// Unlock state is read fresh from AchievementSystem on each call, so an unlock shows
			// only after this method runs again.
			bool bUnlocked = AchievementSystem.isUnlocked( achievementType );

			Transform transformAchievement = transformWindow.FindChild("Achievement_" + achievementType);

			// icon: the achievement's own when unlocked
			Image icon = transformAchievement.FindChild("Icon").GetComponent<Image>();
			if(bUnlocked)
			{
				// Uses the same index i as the type, which is why the two lists have to stay
				// paired.
				icon.sprite = m_sprite_achievements[i];
			}
			else
			{
				icon.sprite = m_sprite_locked;
			}

			// text: what was achieved, shown when unlocked
			Text text = transformAchievement.FindChild("Text").GetComponent<Text>();
			if(bUnlocked)
			{
				text.text = GameEngine.m_languageSystem.getAchievementNotificationText( achievementType );
				text.enabled = true;

				GameEngine.m_languageSystem.setLanguageFont( text );
			}
			else
			{
				// Cleared and disabled, so a locked cell shows only the locked icon.
				text.text = string.Empty;
				text.enabled = false;
			}
		}
	}
}
