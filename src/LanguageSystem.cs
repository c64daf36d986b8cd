/*
 * Keeps the current display language as an int code and styles Unity UI Text to match it. Init
 * sets Traditional Chinese as the starting language, loads the shared static fonts, then builds
 * and loads the LanguageGUISystem. setLanguage checks a code, stores it and saves the preference,
 * while setLanguageFont and getLanguageGUIActiveType read the stored code; the overloads taking a
 * language apply the same styles for a code given by the caller.
 */
using UnityEngine;

public partial class LanguageSystem
{
	/// <summary>
	/// Language codes; setLanguage keeps exactly these five values.
	/// </summary>
	public const int LANGUAGE_ENGLISH = 100;
	public const int LANGUAGE_CHINESE_SIMPLIFIED = 1000;
	public const int LANGUAGE_CHINESE_TRADITIONAL = 1100;
	public const int LANGUAGE_JAPANESE = 2000;
	public const int LANGUAGE_MALAY = 3000;
	
	// font sets that texts can be shown in, whatever the current language
	public enum m_enum_language
	{
		/// <summary>
		/// LATIN shares the English code, so passing it to setLanguageFont applies the English font
		/// and spacing.
		/// </summary>
		LATIN = LANGUAGE_ENGLISH,
	}
	
	/// <summary>
	/// Static, so fonts loaded by any instance are shared by all; loadResources fills three of
	/// these four.
	/// </summary>
	public static Font m_fontEnglish;
	public static Font m_fontChineseSimplified;
	public static Font m_fontChineseTraditional;
	public static Font m_fontJapanese;
	
	public int m_currentLanguage;
	
	public LanguageGUISystem m_GUI;
	
	public void loadResources()
	{
		m_fontEnglish = Resources.Load<Font>("Font/EnglishFont");
		m_fontChineseSimplified = Resources.Load<Font>("Font/ChineseSimplifiedFont");
		m_fontChineseTraditional = Resources.Load<Font>("Font/ChineseTraditionalFont");
	}
	
	public void Init()
	{
		m_currentLanguage = LANGUAGE_CHINESE_TRADITIONAL;
		
		loadResources();
		
		// m_GUI is created only here, so it stays null until Init runs.
		m_GUI = new LanguageGUISystem();
	
		m_GUI.loadResources();
	}
	
	public void setLanguage(int language)
	{
		// Known codes pass through unchanged; anything else falls back to English, e.g. 42 is
		// stored as 100.
		switch (language)
		{
			case LANGUAGE_ENGLISH:
				break;
			case LANGUAGE_CHINESE_SIMPLIFIED:
				break;
			case LANGUAGE_CHINESE_TRADITIONAL:
				break;
			case LANGUAGE_JAPANESE:
				break;
			case LANGUAGE_MALAY:
				break;
			default:
				language = LANGUAGE_ENGLISH;
				break;
		}
		
		m_currentLanguage = language;
		
		// Runs after the assignment, once m_currentLanguage holds the checked code.
		GameEngine.saveLocalData_LanguagePreference();
	}
	
	public int getLanguage()
	{
		return m_currentLanguage;
	}
	
	/// <summary>
	/// Maps the current code to a LanguageGUISystem display constant; Japanese, Malay or any other
	/// code yields 0.
	/// </summary>
	public int getLanguageGUIActiveType()
	{
		int currentLanguageGUI = 0;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH)
		{
			currentLanguageGUI = LanguageGUISystem.DISPLAY_ACTIVE_ENGLISH;
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
		{
			currentLanguageGUI = LanguageGUISystem.DISPLAY_ACTIVE_CHINESE_SIMPLIFIED;
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
		{
			currentLanguageGUI = LanguageGUISystem.DISPLAY_ACTIVE_CHINESE_TRADITIONAL;
		}
		
		return currentLanguageGUI;
	}
	
	/// <summary>
	/// Styles the given Text in place and returns the same object; for a code with no branch, such
	/// as Malay, the Text is left unchanged.
	/// </summary>
	public UnityEngine.UI.Text setLanguageFont(UnityEngine.UI.Text text)
	{
		if (m_currentLanguage == LANGUAGE_ENGLISH)
		{
			text.font = m_fontEnglish;
			text.lineSpacing = 0.75f;
			text.fontSize = 20;
			text.fontStyle = FontStyle.Normal;
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
		{
			text.font = m_fontChineseSimplified;
			text.lineSpacing = 1.0f;
			text.fontSize = 20;
			text.fontStyle = FontStyle.Normal;
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
		{
			text.font = m_fontChineseTraditional;
			text.lineSpacing = 1.0f;
			text.fontSize = 20;
			text.fontStyle = FontStyle.Normal;
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE)
		{
			text.font = m_fontJapanese;
			text.lineSpacing = 0.75f;
			text.fontSize = 20;
			text.fontStyle = FontStyle.Bold;
		}
		
		return text;
	}
	
	/// <summary>
	/// Same styling keyed on an explicit code instead of m_currentLanguage, so a text can be shown
	/// in a language other than the current one.
	/// </summary>
	public UnityEngine.UI.Text setLanguageFont(int language,  UnityEngine.UI.Text text)
	{
		if (language == LANGUAGE_ENGLISH)
		{
			text.font = m_fontEnglish;
			text.lineSpacing = 0.75f;
			text.fontSize = 20;
			text.fontStyle = FontStyle.Normal;
		}
		else if (language == LANGUAGE_CHINESE_SIMPLIFIED)
		{
			text.font = m_fontChineseSimplified;
			text.lineSpacing = 1.0f;
			text.fontSize = 20;
			text.fontStyle = FontStyle.Normal;
		}
		else if (language == LANGUAGE_CHINESE_TRADITIONAL)
		{
			text.font = m_fontChineseTraditional;
			text.lineSpacing = 1.0f;
			text.fontSize = 20;
			text.fontStyle = FontStyle.Normal;
		}
		else if (language == LANGUAGE_JAPANESE)
		{
			text.font = m_fontJapanese;
			text.lineSpacing = 0.75f;
			text.fontSize = 20;
			text.fontStyle = FontStyle.Bold;
		}
		
		return text;
	}
	
	public UnityEngine.UI.Text setLanguageFont(m_enum_language language, UnityEngine.UI.Text text)
	{
		// The cast yields the enum's underlying code, e.g. LATIN gives 100.
		return setLanguageFont((int)language, text);
	}
	
	public string getHighlightedText(string text)
	{
		// Wraps the text in a rich-text color tag, e.g. "Go" becomes <color=#ffdd55ff>Go</color>.
		string highlightedText = "<color=#ffdd55ff>";
		highlightedText += text;
		highlightedText += "</color>";
		return highlightedText;
	}
}
