/*
 * Returns the UI text for the language held in the shared m_currentLanguage field: names of
 * controller operations chosen by a primary type and an operation ID, and labels for the settings,
 * store, social and reward buttons. Each method starts from an empty string and overwrites it only
 * on a matching language branch, so an unmatched language, type or ID returns the empty string.
 * Operation names have no Malay strings and fall back to English by switching the language for one
 * recursive call. The special ads reward label inserts the current
 * GameEngine.m_special_ads_random_money value into each language's phrase.
 */
using UnityEngine;

public partial class LanguageSystem
{
	// Functions to get UI operations translation
	public string getControllerOperationNameByType(int primaryType, int operationID)
	{
		// Name string
		string operationName = string.Empty;

		// Check for Operation Types
		if(primaryType==5300 || primaryType==5301)
		{
			// Types 5300 and 5301 share one block. ID 0 gives the left label and ID 1 the right
			// label; any other ID leaves the name empty.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Left";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="左转";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="左轉";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="左";
			}
			else if(operationID==1)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Right";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="右转";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="右轉";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="右";
			}
		}
		else if(primaryType==5600)
		{
			// Type 5600 repeats the Left/Right strings of 5300 as its own copy, so changing a
			// label in one block does not change it here.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Left";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="左转";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="左轉";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="左";
			}
			else if(operationID==1)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Right";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="右转";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="右轉";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="右";
			}
		}
		else if(primaryType==5601)
		{
			// Type 5601 is another separate copy of the Left/Right labels, with the same ID 0 and
			// ID 1 split as the blocks above.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Left";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="左转";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="左轉";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="左";
			}
			else if(operationID==1)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Right";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="右转";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="右轉";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="右";
			}
		}
		else if(primaryType==5400)
		{
			// Type 5400 maps ID 0 to the extend label and ID 1 to the shrink label, in each of the
			// four languages.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Extend";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="伸长";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="伸長";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="伸ばす";
			}
			else if(operationID==1)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Shrink";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="收缩";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="收縮";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="縮む";
			}
		}
		else if(primaryType==5401)
		{
			// Type 5401 has only ID 0. Asking for ID 1 returns an empty string, and for Malay it
			// stays empty after the English fallback, because English has no entry either.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Jump";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="弹跳";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="彈跳";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="ジャンプ";
			}
		}
		else if(primaryType==5800)
		{
			// Type 5800 has two labels, grab for ID 0 and release for ID 1. Its release strings
			// match those of type 5700.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Grab";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="吸入";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="吸入";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="吸い込む";
			}
			else if(operationID==1)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Release";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="释放";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="釋放";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="リリース";
			}
		}
		else if(primaryType==5801)
		{
			// Type 5801 defines only the grab label for ID 0, so any other ID returns empty.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Grab";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="吸入";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="吸入";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="吸い込む";
			}
		}
		else if(primaryType==5200)
		{
			// Type 5200 has only the fly label for ID 0. Type 5201 below adds a stop label for ID
			// 1.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Fly";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="飞行";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="飛行";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="フライ";
			}
		}
		else if(primaryType==5201)
		{
			// Type 5201 gives fly for ID 0 and stop for ID 1. The Simplified and Traditional
			// Chinese stop strings are the same text.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Fly";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="飞行";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="飛行";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="フライ";
			}
			else if(operationID==1)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Stop";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="停止";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="停止";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="止める";
			}
		}
		else if(primaryType==5700)
		{
			// Type 5700 gives the grip label for ID 0 and the release label for ID 1. Its strings
			// are written separately from the grab strings of types 5800 and 5701.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Grip";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="夹住";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="夾住";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="クリック";
			}
			else if(operationID==1)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Release";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="释放";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="釋放";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="リリース";
			}
		}
		
		else if(primaryType==5710)
		{
			// Type 5710 gives shoot for ID 0 and remove for ID 1. The Chinese and Japanese strings
			// here are the same ones that type 5750 uses.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Shoot";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="发射";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="發射";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="撃つ";
			}
			else if(operationID==1)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Remove";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="解除";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="解除";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="取る";
			}
		}
		else if(primaryType==5750)
		{
			// Type 5750 differs from 5710 only in its English ID 0 label. The Chinese and Japanese
			// ID 0 strings, and all of the ID 1 strings, are the same as 5710's.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Throw";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="发射";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="發射";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="撃つ";
			}
			else if(operationID==1)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Remove";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="解除";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="解除";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="取る";
			}
		}
		
		else if(primaryType==5500)
		{
			// Type 5500 gives launch for ID 0 and remove for ID 1. Its Japanese ID 0 string is not
			// the one used by 5710 and 5750.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Launch";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="发射";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="發射";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="発射";
			}
			else if(operationID==1)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Remove";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="解除";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="解除";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="取る";
			}
		}
		else if(primaryType==5550)
		{
			// Type 5550 duplicates type 5500 string for string, so an edit to one of them has to
			// be made in both blocks to keep them matching.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Launch";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="发射";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="發射";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="発射";
			}
			else if(operationID==1)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Remove";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="解除";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="解除";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="取る";
			}
		}
		else if(primaryType==5701)
		{
			// Type 5701 has only ID 0, a grab label whose Chinese strings are the same as the grip
			// label of type 5700.
			if(operationID==0)
			{
				// Check for languages
				if(m_currentLanguage==LANGUAGE_ENGLISH)
					operationName="Grab";
				else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
					operationName="夹住";
				else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
					operationName="夾住";
				else if(m_currentLanguage==LANGUAGE_JAPANESE)
					operationName="取る";
			}
		}


		// Malay has no operation labels of its own, so use the English ones
		if(operationName==string.Empty && m_currentLanguage==LANGUAGE_MALAY)
		{
			// The fallback runs only when no branch set a name and the language is Malay. Setting
			// English first makes the recursive call take the English branches. That call cannot
			// fall back again, because its language is then English rather than Malay. For
			// example, (5400, 1) in Malay finds nothing, so it switches to English, gets "Shrink"
			// and switches back. An unknown type still returns empty.
			m_currentLanguage = LANGUAGE_ENGLISH;
			// The recursive call goes through the whole type and ID lookup again with the same
			// arguments, and its result becomes the returned name.
			operationName = getControllerOperationNameByType(primaryType, operationID);
			// Restoring Malay here is required. Without it, m_currentLanguage would stay English
			// and every later text method would return English strings.
			m_currentLanguage = LANGUAGE_MALAY;
		}

		//return
		return operationName;
	}





	// Remove Ads
	public string getRemoveAdsText()
	{
		// Phrase
		string name = string.Empty;

		// Check for languages
		if(m_currentLanguage==LANGUAGE_ENGLISH)
			name = "Remove\nAds";
		else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
			name = "删除广告";
		else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
			name = "刪除廣告";
		else if(m_currentLanguage==LANGUAGE_JAPANESE)
			name = "広告削除";
		else if(m_currentLanguage==LANGUAGE_MALAY)
			name = "Buang Iklan";
		
		// Return
		return name;
	}

	// Restore Purchased
	public string getRestorePurchasedText()
	{
		// Phrase
		string name = string.Empty;
		
		// Check for languages
		if(m_currentLanguage==LANGUAGE_ENGLISH)
			name = "Restore\nPurchased";
		else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
			name = "恢复购买";
		else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
			name = "恢復購買";
		else if(m_currentLanguage==LANGUAGE_JAPANESE)
			name = "復元";
		else if(m_currentLanguage==LANGUAGE_MALAY)
			name = "Pemuliharaan Pembelian";
		
		// Return
		return name;
	}

	// Audio Fx
	public string getAudioFxText()
	{
		// Phrase
		string name = string.Empty;
		
		// Check for languages
		if(m_currentLanguage==LANGUAGE_ENGLISH)
			name = "Sound";
		else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
			name = "声效";
		else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
			name = "聲效";
		else if(m_currentLanguage==LANGUAGE_JAPANESE)
			name = "サウンド";
		else if(m_currentLanguage==LANGUAGE_MALAY)
			name = "Bunyi";
		
		// Return
		return name;
	}
	
	
	// Music
	public string getMusicText()
	{
		// Phrase
		string name = string.Empty;
		
		// Check for languages
		if(m_currentLanguage==LANGUAGE_ENGLISH)
			name = "Music";
		else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
			name = "音乐";
		else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
			name = "音樂";
		else if(m_currentLanguage==LANGUAGE_JAPANESE)
			name = "音楽";
		else if(m_currentLanguage==LANGUAGE_MALAY)
			name = "Muzik";
		
		// Return
		return name;
	}
	
	
	// Language
	public string getLanguageText()
	{
		// Check for languages
		string name = string.Empty;

		// Check languages
		if(m_currentLanguage==LANGUAGE_ENGLISH)
			name = "Language";
		else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
			name = "语言";
		else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
			name = "語言";
		else if(m_currentLanguage==LANGUAGE_JAPANESE)
			name = "言語";
		else if(m_currentLanguage==LANGUAGE_MALAY)
			name = "Bahasa Melayu";
		
		// Return
		return name;
	}
	
	
	
	// Facebook
	public string getFacebookText()
	{
		// Check for languages
		string name = string.Empty;
		
		// Check languages
		if(m_currentLanguage==LANGUAGE_ENGLISH)
			name = "Facebook";
		else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
			name = "脸书";
		else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
			name = "臉書";
		else if(m_currentLanguage==LANGUAGE_JAPANESE)
			name = "フェイスブック";
		else if(m_currentLanguage==LANGUAGE_MALAY)
			name = "Fesbuk";
		
		// Return
		return name;
	}
	
	
	
	// Twitter
	public string getTwitterText()
	{
		// Check for languages
		string name = string.Empty;
		
		// Check languages
		if(m_currentLanguage==LANGUAGE_ENGLISH)
			name = "Twitter";
		else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
			name = "推特";
		else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
			name = "推特";
		else if(m_currentLanguage==LANGUAGE_JAPANESE)
			name = "ツイッター";
		else if(m_currentLanguage==LANGUAGE_MALAY)
			name = "Twitter";
		
		// Return
		return name;
	}
	
	
	
	// Exit
	public string getExitText()
	{
		// Phrase
		string name = string.Empty;
		
		// Check for languages
		if(m_currentLanguage==LANGUAGE_ENGLISH)
			name = "Exit";
		else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
			name = "退出";
		else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
			name = "退出";
		else if(m_currentLanguage==LANGUAGE_JAPANESE)
			name = "出口";
		else if(m_currentLanguage==LANGUAGE_MALAY)
			name = "Keluar";
		
		// Return
		return name;
	}

	// Create Status
	public string getCreationStatusText()
	{
		// Phrase
		string name = string.Empty;
		
		// Check for languages
		if(m_currentLanguage==LANGUAGE_ENGLISH)
			name = "My Creation";
		else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
			name = "我的创作";
		else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
			name = "我的創作";
		else if(m_currentLanguage==LANGUAGE_JAPANESE)
			name = "野心計画";
		else if(m_currentLanguage==LANGUAGE_MALAY)
			name = "Ciptaan Saya";
		
		// Return
		return name;
	}


	// Video Rewards Status
	public string getVideoRewardsText()
	{
		// Phrase
		string name = string.Empty;
		
		// Check for languages
		if(m_currentLanguage==LANGUAGE_ENGLISH)
			name = "+250 Coins";
		else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
			name = "赚250钱币";
		else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
			name = "賺250錢幣";
		else if(m_currentLanguage==LANGUAGE_JAPANESE)
			name = "250コイン追加";
		else if(m_currentLanguage==LANGUAGE_MALAY)
			name = "250 Duit";
		
		// Return
		return name;
	}


	// Special Ads Rewards Status
	public string getSpecialAdsRewardsText()
	{
		// Phrase
		string name = string.Empty;
		
		// Check for languages
		if(m_currentLanguage==LANGUAGE_ENGLISH)
			name = "+" + GameEngine.m_special_ads_random_money + " Coins";
		else if(m_currentLanguage==LANGUAGE_CHINESE_SIMPLIFIED)
			name = "赚" + GameEngine.m_special_ads_random_money + "钱币";
		else if(m_currentLanguage==LANGUAGE_CHINESE_TRADITIONAL)
			name = "賺" + GameEngine.m_special_ads_random_money + "錢幣";
		else if(m_currentLanguage==LANGUAGE_JAPANESE)
			name = GameEngine.m_special_ads_random_money + "コイン追加";
		else if(m_currentLanguage==LANGUAGE_MALAY)
			name = "" + GameEngine.m_special_ads_random_money + " Duit";
		
		// Return
		return name;
	}

}
