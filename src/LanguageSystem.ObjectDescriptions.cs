/*
 * Turns a numeric object type code and the current language setting into a short description
 * string, using nested comparisons against fixed type codes and against m_currentLanguage. The
 * language comes from m_currentLanguage, which is held elsewhere in the partial LanguageSystem
 * class, so each call returns text for whatever language is set at that moment. Nothing is cached:
 * every call rebuilds the string and returns it, and the result is empty when no branch assigns
 * text.
 */
using UnityEngine;


public partial class LanguageSystem
{
	/// <summary>
	/// Lookup has two levels. The outer comparison picks the object type, and the inner one picks
	/// among five language constants. A code that is not listed, or a language other than those
	/// five, leaves the result at its empty default.
	/// </summary>
	public string getObjectDescriptionByType(int primaryType)
	{
		// This is the default for every path that assigns nothing, including an unknown code, an
		// unlisted language, or a language branch with no assignment. Because of it, callers get
		// an empty string rather than null.
		string returnValue = string.Empty;
		
		if( primaryType == 5300 )
		{
			// Each type block compares m_currentLanguage against the language constants in the
			// same order. At most one language branch runs, and an unmatched language leaves
			// returnValue untouched.
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Build anything that rolls!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "可以转动的轮子，造一台车吧！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "可以轉動的輪子，造一台車吧！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = " ";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = " ";
			}
		}
		
		// A new if chain starts here instead of an else if. After the block above has run, control
		// still enters this chain and tests every code below. Within the chain, the first matching
		// code wins and the rest are skipped.
		if( primaryType == 5301 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Powerful Spinning Wheel!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				// Simplified and traditional Chinese are kept as separate strings under separate
				// language constants. Any change to the Chinese wording has to be made in both
				// branches.
				returnValue = "高速转动的轮子！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "高速轉動的輪子！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "";
			}
			
		}
		else if( primaryType == 5300 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Super spinning wheel!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "超会旋转的轮子！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "超會旋轉的輪子！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "Controllable Wheels";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Controllable Wheels";
			}
		}

		
		else if( primaryType == 5600 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Capable of rotating Left and Right.";
				// The text is built in three steps, joining two sentences with a line feed so it
				// shows on two lines. For the English case the result is "Capable of rotating Left
				// and Right.", a newline, and then the second sentence.
				returnValue += "\n";
				returnValue += "can be attached to other objects.";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "可以向左右摆动，";
				returnValue += "\n";
				returnValue += "可以安装其他物件在其上方。";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "可以向左右擺動，";
				returnValue += "\n";
				returnValue += "可以安裝其他物件在其上方。";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "Capable of rotating Left and Right.";
				returnValue += "\n";
				returnValue += "can be attached to other objects.";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Capable of rotating Left and Right.";
				returnValue += "\n";
				returnValue += "can be attached to other objects.";
			}
		}
		
		else if( primaryType == 5601 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// Compared with 5600 above, only the second line differs in the English and
				// Chinese branches, while the first line is shared.
				returnValue = "Capable of rotating Left and Right.";
				returnValue += "\n";
				returnValue += "Bounce back when not controlled.";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "可以向左右摆动，";
				returnValue += "\n";
				returnValue += "没有操控时将弹回中间。";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "可以向左右擺動，";
				returnValue += "\n";
				returnValue += "沒有操控時將彈回中間。";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "Capable of rotating Left and Right.";
				returnValue += "\n";
				returnValue += "can be attached to other objects.";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Capable of rotating Left and Right.";
				returnValue += "\n";
				returnValue += "can be attached to other objects.";
			}
		}
		
		
		
		
		else if( primaryType == 5400 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// Every code appears only once in this chain and each test is plain equality, so
				// reordering these blocks does not change which text a given code receives.
				returnValue = "Extend and Shrink to adjust length of piston.";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "拥有伸缩的功能！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "擁有伸縮的功能！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
			}
		}
		
		else if( primaryType == 5401 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Possess Jumping ability!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "拥有弹跳的功能！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "擁有彈跳的功能！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
			}
		}
		
		
		
		
		
		else if( primaryType == 5200 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// Codes are not arranged numerically; the 52xx codes sit after 54xx, for example.
				// To find a type, search for its number rather than relying on order.
				returnValue = "A cheap Jet Engine!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "一台便宜又好用的飞行器！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "一台便宜又好用的飛行器！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
			}
		}
		else if( primaryType == 5201 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Use this to fly or swim.";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "用于空中飞行或水里游泳。";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "用於空中飛行或水里游泳。";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "用于空中飞行或水里游泳。";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "Untuk terbang atau renang.";
			}
		}
		else if( primaryType == 5700 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// The English text is identical for 5700, 5701, 5800 and 5801, so these four types
				// cannot be told apart by their English description. Their Chinese strings do
				// differ between the 57xx pair and the 58xx pair.
				returnValue = "Use this to grab objects!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "能够夹住任何东西！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "能够夾住任何东西！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "";
			}
		}
		else if( primaryType == 5701 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Use this to grab objects!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "能够夹住任何东西！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "能夠夾住任何東西！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "";
			}
		}
		else if( primaryType == 5800 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Use this to grab objects!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "可以用来吸住任何东西！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "可以用來吸住任何東西！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "";
			}
		}
		else if( primaryType == 5801 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Use this to grab objects!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "可以用来吸住任何东西！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "可以用來吸住任何東西！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "";
			}
		}
		else if( primaryType == 5900 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// This is a single-line description, with no line feed added, unlike the 5600 and
				// 5601 blocks.
				returnValue = "Will Auto-Balance while flying!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "在飞行时会自动平衡！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "在飛行時會自動平衡！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "";
			}
		}
		else if( primaryType == 5710 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// Code 5710 falls between 5701 and 5750 numerically but is tested after 5900.
				// Matching does not depend on that position.
				returnValue = "Catch things far away.";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "可以用来钩住远方的任何东西！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "可以用來鉤住遠方的任何東西！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "";
			}
		}
		else if( primaryType == 5750 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// Whatever string is assigned here is returned unchanged, with no formatting or
				// substitution applied by this method.
				returnValue = "Save a drowning people!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "有人溺水时，向他抛出救生圈吧！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "有人溺水時，向他拋出救生圈吧！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "";
			}
		}
		else if( primaryType == 5500 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// Codes 5500 and 5550 have separate blocks. No range test exists, so each code
				// must be matched exactly.
				returnValue = "Safe landing for flying.";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "在空中飞行时，能安全的降落。";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "在空中飛行時，能安全的降落。";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "";
			}
		}
		else if( primaryType == 5550 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				returnValue = "Use this to float into sky!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "升到空中飞行吧！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "升到空中飛行吧！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "";
			}
		}
		else if( primaryType == 6200 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// This block is tested before the 61xx codes even though 6200 is the larger
				// number.
				returnValue = "Find out where victims are!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "可以追踪遇难者的下落!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "可以追踪遇难者的下落!";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
			}
		}
		else if( primaryType == 6100 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// Codes 6100 to 6103 are consecutive, and each has its own block. A new code such
				// as 6104 would need its own else if branch, because nothing maps codes by range
				// and an unlisted code returns empty text.
				returnValue = "Open nearby treasure chest!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "自动打开附近的宝箱！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "自動打開附近的寶箱！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
				returnValue = "宝箱に隣接している部分が表示されるようになります。";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
				returnValue = "";			
			}
		}
		else if( primaryType == 6101 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// This is an ordinary lookup like the others. The method only returns the
				// description and changes no game state.
				returnValue = "Your Machines are Unbreakable!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "你的机器将成为无敌并且不毁坏!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "你的機器將成為無敵并且不毀壞!";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
			}
		}
		else if( primaryType == 6102 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// As with every block, the language constants are compared in a fixed order, and
				// only the first equal one assigns text.
				returnValue = "Double Coins for Chest Opening!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "打开宝箱时将获得双倍奖金!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "打開寶箱時將獲得雙倍獎金!";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
			}
		}
		else if( primaryType == 6103 )
		{
			if(m_currentLanguage == LANGUAGE_ENGLISH)
			{
				// This is the final code in the chain, so any larger or unlisted value falls
				// through to the return with the empty default.
				returnValue = "Find out where the Treasure Chests are!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED)
			{
				returnValue = "自动追踪宝箱的下落!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL)
			{
				returnValue = "自動追踪寶箱的下落!";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE)
			{
			}
			else if (m_currentLanguage == LANGUAGE_MALAY)
			{
			}
		}
		
		// The method returns whatever the last assignment on the taken path left. For a code such
		// as 5000, no branch matches and the result is the empty string set at the start.
		return returnValue;
	}
}
