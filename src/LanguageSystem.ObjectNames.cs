/*
 * Gives the display name of a machine part or item from its primary type number, in the language
 * currently chosen in LanguageSystem. getObjectNameByType is one chain of number tests; inside
 * each, a second chain picks among English, Simplified Chinese, Traditional Chinese, Japanese and
 * Malay by comparing m_currentLanguage with the language constants. m_currentLanguage is read on
 * every call and nothing is cached, so a language change shows in the next name asked for. Any
 * number outside the 22 listed, or any language outside those five, yields an empty string rather
 * than an error.
 */
using UnityEngine;


public partial class LanguageSystem
{
	/// <summary>
	/// The tests run in a fixed order that is not numeric, and each number appears once, so a
	/// type's place in the chain only decides how many comparisons it costs: 5300 matches at the
	/// first test, 6103 only after all 22.
	/// </summary>
	public string getObjectNameByType(int primaryType)
	{
		// Stays empty when neither chain matches: type 5302 with English falls through every test,
		// and the method answers an empty string, which a Text shows as nothing.
		string returnValue = string.Empty;
		
		// 5300 is the plain wheel; 5301, tested next, is the super wheel.
		if( primaryType == 5300 )
		{
			// Each block checks the languages in the same order, English, Simplified Chinese,
			// Traditional Chinese, Japanese, then Malay; a language constant added to
			// LanguageSystem gets names only once a branch is added to every one of the 22 blocks.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Wheel";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "轮子";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "輪子";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "ホイール";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Roda";
			}
		}
		else if( primaryType == 5301 )
		{
			// Each super-wheel name is the wheel's name with a word for super added, in front
			// except in Malay, where it follows.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Super Wheel";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "超级轮子";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "超級輪子";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "スーパーホイール";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Roda Super";
			}
		}
		else if( primaryType == 5600 )
		{
			// The Simplified and Traditional Chinese names of the hinge differ only in the script
			// of the same word.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Hinge";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "摆动器";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "擺動器";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "ヒンジ";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Engsel";
			}
		}
		else if( primaryType == 5601 )
		{
			// The spring hinge's names build on 5600's name in each language, with a spring word
			// added.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Spring Hinge";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "弹簧摆动器";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "彈簧擺動器";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "スプリングヒンジ";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Engsel Spring";
			}
		}
		else if( primaryType == 5400 )
		{
			// 5400 names the piston.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Piston";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "伸缩器";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "伸縮器";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "ピストン";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Omboh";
			}
		}
		else if( primaryType == 5401 )
		{
			// The jumping piston's Chinese names do not contain 5400's piston word, so searching
			// the names for that word would not find this entry.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Jumping Piston";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "弹跳器";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "彈跳器";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "ジャンプピストン";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Omboh Lompat";
			}
		}
		else if( primaryType == 5200 )
		{
			// 5200 names the jet engine; 5201, tested next, the propeller.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Jet Engine";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "飞行器";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "飛行器";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "ジェットエンジン";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Enjin Jet";
			}
		}
		else if( primaryType == 5201 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Propeller";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "螺旋桨";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "螺旋槳";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "プロペラ";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Kipas";
			}
		}
		else if( primaryType == 5700 )
		{
			// 5700 gripper, 5701 plier, 5710 rope hook and 5750 lifebuoy all fall in the 5700s but
			// are not tested together: 5710 and 5750 come after 5900.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Gripper";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "夹手";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "夾手";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "グリッパー";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Pengepit";
			}
		}
		else if( primaryType == 5701 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Plier";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "钳子";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "鉗子";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "ペンチ";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Playar";
			}
		}
		else if( primaryType == 5800 )
		{
			// 5800 is the suction cup; 5801 below has the same name with an automatic word added
			// in every language.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Suction Cup";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "吸盘";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "吸盤";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				// The Japanese string is the same characters as the Traditional Chinese one, here
				// and for 5801.
				returnValue = "吸盤";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Cawan Sedut";
			}
		}
		else if( primaryType == 5801 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Auto Suction Cup";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "自动吸盘";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "自動吸盤";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "自動吸盤";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Cawan Sedut Auto";
			}
		}
		else if( primaryType == 5900 )
		{
			// 5900, the auto-balancer chip, sits between 5801 and 5710 in the test order.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Auto-Balancer Chip";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "自动平衡芯片";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "自動平衡芯片";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "オートバランサーチップ";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Cip Pengimbang Auto";
			}
		}
		else if( primaryType == 5710 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Rope Hook";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "绳钩";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "繩鉤";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "ロープフック";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Cangkuk Tali";
			}
		}
		else if( primaryType == 5750 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Lifebuoy";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "救生圈";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				// Simplified and Traditional Chinese share one string here, as the word is written
				// alike in both scripts.
				returnValue = "救生圈";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "浮き輪";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Pelampung";
			}
		}
		else if( primaryType == 5500 )
		{
			// 5500 names the parachute and 5550 the hot air balloon.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Parachute";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "降落伞";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "降落傘";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "パラシュート";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Payung Terjun";
			}
		}
		else if( primaryType == 5550 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Hot Air Balloon";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "热气球";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "熱氣球";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "熱気球";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Belon Udara Panas";
			}
		}
		else if( primaryType == 6200 )
		{
			// The radar is the only type whose English and Malay names are spelled the same.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Radar";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "雷达";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "雷達";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "レーダー";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Radar";
			}
		}
		else if( primaryType == 6100 )
		{
			// 6100 to 6103, the chest opener and three pieces of knight gear, are tested in rising
			// order.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Chest Opener";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "开箱器";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "開箱器";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "宝箱オープナー";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Pembuka Peti";
			}
		}
		else if( primaryType == 6101 )
		{
			// 6101 to 6103 share the knight word in every language, with armor, glove or boot
			// joined to it.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Knight Armor";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "骑士盔甲";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "騎士盔甲";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "騎士の鎧";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Baju Besi Kesatria";
			}
		}
		else if( primaryType == 6102 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Knight Glove";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "骑士手套";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "騎士手套";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "騎士の手袋";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Sarung Tangan Kesatria";
			}
		}
		else if( primaryType == 6103 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Knight Boot";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "骑士靴子";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "騎士靴子";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "騎士のブーツ";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "But Kesatria";
			}
		}
		
		// The single return at the end means every matched branch leaves both chains and arrives
		// here.
		return returnValue;
	}
}
