/*
 * Maps a tutorial story position (world, level, line index) and the class's current language to
 * one line of dialogue, built as a plain string. A single method walks nested if/else chains:
 * first the world, then the level, then the line index, and finally the language. Each matching
 * branch assembles its text from literal pieces, "\n" line breaks, segments wrapped by
 * getHighlightedText and, in some lines, an object name from getObjectNameByType. Only world 2,
 * levels 0 to 3, produce text. Every other world, level or index, the Japanese branches and any
 * language value outside the four checked constants return an empty string. The method only reads
 * m_currentLanguage and writes no shared state, so calls can come in any order and repeat freely.
 */
using UnityEngine;

public partial class LanguageSystem {

	/// <summary>
	/// Returns the dialogue line for one story step. The valid indexes, counted from zero, are 0 to
	/// 7 for level 0, 0 to 18 for level 1, 0 to 25 for level 2 and 0 to 11 for level 3. Negative or
	/// larger values match no branch. The language is read from m_currentLanguage at each call and
	/// nothing is cached, so calling again after the language changes gives the text in the new
	/// language. For example, world 2, level 0, index 0 in English gives "Hi!", a line break, then
	/// "So you must be the new " followed by the highlighted "Hero!".
	/// </summary>
	public string getTutorialStoryText(int world,int level, int index){

		// Starts empty and stays empty for every combination no branch handles. A caller therefore
		// gets the same result for an index out of range, an unhandled world, Japanese, or an
		// unknown language, and cannot tell these cases apart from the return value alone.
		string tempText = string.Empty;

		// Only world 2 has story text. For any other world the whole block is skipped and the
		// empty default is returned.
		if (world == 2) {
			// Level 0 covers indexes 0 to 7. The same order of checks (index first, then language)
			// repeats in every level below.
			if (level == 0) {
				if (index == 0){
					// The language tests form an else-if chain over four constants. If
					// m_currentLanguage equals none of them, no assignment runs and tempText keeps
					// its empty default.
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Hi!";
						// The "\n" splits the message into two display lines, so "Hi!" stands on
						// its own line above the rest.
						tempText += "\n";
						tempText += "So you must be the new ";
						// Only the argument passed to getHighlightedText is marked. Whatever it
						// returns is joined inline with the plain pieces, so text that must stay
						// unmarked has to be appended outside the call, as the Chinese branches do
						// with "！？" after the highlighted word.
						tempText += getHighlightedText("Hero!");
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						// The Simplified and Traditional Chinese branches mirror each other piece
						// for piece, with the line break and the highlighted word in the same
						// places, so edits to one usually need the matching edit in the other.
						tempText = "你好！";
						tempText += "\n";
						tempText += "你就是传说新来的那位";
						tempText += getHighlightedText("英雄");
						tempText += "！？";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "你好！";
						tempText += "\n";
						tempText += "你就是傳說新來的那位";
						tempText += getHighlightedText("英雄");
						tempText += "！？";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						// The Japanese branch sets the same empty value the variable already
						// holds. Every Japanese branch in the method does this, so Japanese always
						// gets an empty line.
						tempText = string.Empty;
					}
				}else if (index == 1){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// The English text here has no line break, while both Chinese versions put
						// one after the opening exclamation. Break positions are chosen separately
						// for each language and do not have to match.
						tempText = "We are in a hurry to ";
						tempText += getHighlightedText("rescue people!");
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "没时间了！";
						tempText += "\n";
						tempText += "现在得赶去现场";
						tempText += getHighlightedText("救人！");
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "沒時間了！";
						tempText += "\n";
						tempText += "現在得趕去現場";
						tempText += getHighlightedText("救人！");
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 2){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// English keeps the trailing comma on the first line and starts the second
						// line with lower case, so the two lines read as one sentence.
						tempText = "I will explain later,";
						tempText += "\n";
						tempText += "use this car for now!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "我之后再做说明，";
						tempText += "\n";
						tempText += "先用这台车救人要紧！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "我之後再做說明，";
						tempText += "\n";
						tempText += "先用這台車救人要緊！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 3){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "There are two persons missing.";
						tempText += "\n";
						tempText += "Let's find them!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "有两个人失踪了！";
						tempText += "\n";
						tempText += "快去救他们！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "有兩個人失踪了！";
						tempText += "\n";
						tempText += "快去救他們！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 4){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// Single-line messages assign the literal directly, with no highlight or
						// break.
						tempText = "I'll show you how to save people.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "先看看我怎么救人！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "先看看我怎麼救人！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 5){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// The English branch builds its result in one expression with the
						// highlight in the middle. This gives the same string as a sequence of +=
						// steps, and it lets the plain "!" sit outside the highlighted part.
						tempText = "Let's bring people back to " + getHighlightedText("rescue camp") + "!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "赶紧送人回";
						// In the Chinese versions the closing exclamation mark sits inside the
						// highlighted text, unlike English, where it is appended after.
						tempText += getHighlightedText("救援营地！");
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "趕緊送人回";
						tempText += getHighlightedText("救援營地！");
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 6){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Now it is ";
						// Most of the English sentence is inside the highlight, so only "Now it is
						// " shows unmarked.
						tempText += getHighlightedText("your turn to try save people!");
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "现在";
						tempText += getHighlightedText("换你试试去救人！");
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "現在";
						tempText += getHighlightedText("換你試試去救人！");
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 7){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// The highlight opens the message, and the comma is appended outside it so
						// it is not marked.
						tempText = getHighlightedText("Release gripper first") + ",";
						tempText += "\n";
						tempText += "Grab people when nearby.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "先把";
						// Writing tempText = tempText + ... appends exactly as += would. Here the
						// plain prefix comes first, then the highlighted phrase, then an ASCII
						// comma. Example: plain "先把", highlighted "爪子松开", ",", a break, then the
						// second clause.
						tempText = tempText + getHighlightedText("爪子松开") + ",";
						tempText += "\n";
						tempText += "靠近人以后再夹住。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "先把";
						tempText = tempText + getHighlightedText("爪子鬆開") + ",";
						tempText += "\n";
						tempText += "靠近人以後再夾住。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}
			}else if (level == 1){
				// Level 1 covers indexes 0 to 18, the longest run before level 2.
				if (index == 0){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// Several short level-1 lines give the two Chinese variants identical
						// characters. They are still written out in separate branches, so each can
						// change on its own.
						tempText = "Hi!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "你好！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "你好！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 1){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// All three languages keep this line on one row, with no break.
						tempText = "Please help my friend, George! Missing!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "救救我的朋友乔治他不见了！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "救救我的朋友喬治他不見了！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 2){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "I need a car to find him, let's build!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						// The Chinese versions break after the comma. The English line fits on one
						// row.
						tempText = "我真心需要一台好车来寻找乔治，";
						tempText += "\n";
						tempText += "来造一台吧！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "我真心需要一台好車來尋找喬治，";
						tempText += "\n";
						tempText += "來造一台吧！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 3){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "You are so kind!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "你好善良！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "你好善良！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 4){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "The car looks Good!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "看上去好酷哦！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "看上去好酷哦！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 5){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Absolutely Genius Design!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "简直就是天才的設計！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "簡直就是天才的設計！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 6){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "The car needs some ";
						// The name comes from getObjectNameByType with the numeric type 5300, and
						// English appends "s" inside the highlight, so the plural suffix is marked
						// too. If the lookup returned "Part", the result would be "The car needs
						// some " + highlighted "Parts" + "!". The Chinese branches pass the name
						// without a suffix.
						tempText += getHighlightedText(getObjectNameByType(5300)+"s");
						tempText += "!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "给车子安装些";
						// The looked-up name is wrapped in the highlight between the plain Chinese
						// prefix and the "吧！" ending.
						tempText += getHighlightedText(getObjectNameByType(5300));
						tempText += "吧！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "給車子安裝些";
						tempText += getHighlightedText(getObjectNameByType(5300));
						tempText += "吧！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 7){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = getHighlightedText(getObjectNameByType(5300));
						tempText += " .. ";
						tempText += getHighlightedText(getObjectNameByType(5300));
						tempText += " .. I need it.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						// Both Chinese versions end after the second " .. " with no closing
						// phrase, so they are shorter than the English line.
						tempText = getHighlightedText(getObjectNameByType(5300));
						tempText += " .. ";
						tempText += getHighlightedText(getObjectNameByType(5300));
						tempText += " .. ";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = getHighlightedText(getObjectNameByType(5300));
						tempText += " .. ";
						tempText += getHighlightedText(getObjectNameByType(5300));
						tempText += " .. ";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 8){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "I still need one more ";
						// The one object name is highlighted between a plain lead-in and a plain
						// "!". The Chinese branches use an ASCII "!" here rather than the
						// full-width mark used in most other lines.
						tempText += getHighlightedText(getObjectNameByType(5300));
						tempText += "!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "再来一个";
						tempText += getHighlightedText(getObjectNameByType(5300));
						tempText += "!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "再來一個";
						tempText += getHighlightedText(getObjectNameByType(5300));
						tempText += "!";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 9){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// No highlight or object name is used here, even though the next index
						// highlights the looked-up name again.
						tempText = "Great! Now I need some controllers!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "太完美了！现在我需要一个遥控器！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "太完美了！現在我需要一個遙控器！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 10){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Let's control that ";
						// This is the same getObjectNameByType(5300) lookup as the earlier level-1
						// lines, so any change to that name shows up in all of them.
						tempText += getHighlightedText(getObjectNameByType(5300));
						tempText += "!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "让我来尝试操控那个";
						tempText += getHighlightedText(getObjectNameByType(5300));
						tempText += "！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "讓我來來嘗試操控那個";
						tempText += getHighlightedText(getObjectNameByType(5300));
						tempText += "！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 11){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// tempText still holds its empty default at this point, so appending gives
						// the same result as assigning. Index 11 and index 12 return identical
						// text in all three filled languages.
						tempText += "The car must be able to go left.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "这台好车必须能向左转弯。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "這台好車必須能向左轉彎。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 12){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// Same wording as index 11 in every language, so either index shows the
						// same line.
						tempText = "The car must be able to go left.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "这台好车必须能向左转弯。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "這台好車必須能向左轉彎。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 13){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// Only a direction word changes from the previous instruction. English and
						// Chinese each keep it on one line with no highlight.
						tempText = "Next is to turn right!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "然后是向右转弯！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "然後是向右轉彎！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 14){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "This button is good for me!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "这个按钮还不错！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "這個按鈕還不錯！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 15){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Finally..! It is finished!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "终于完成了！这台车太强大了！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "終於完成了！這台車太強大了！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 16){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Let's go find George!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "走！找乔治去！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "走！找喬治去！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 17){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// The English line stays on one row, while both Chinese versions break
						// before the closing farewell.
						tempText = "Thank you so much, but I need to go now!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "太感谢你了，我得走了，";
						tempText += "\n";
						tempText += "下次见！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "太感謝你了，我得走了，";
						tempText += "\n";
						tempText += "下次見！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 18){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// Again the Chinese versions break after the comma, while English stays on
						// one row.
						tempText = "Arggh!! It's George, he is there!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "啊啊啊！！乔治，太好了，";
						tempText += "\n";
						tempText += "我终于找到你了！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "啊啊啊！！喬治，太好了，";
						tempText += "\n";
						tempText += "我終於找到你了！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}
			}else if (level == 2){
				// Level 2 covers indexes 0 to 25, the longest range in the method.
				if (index == 0){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Oh No!!";
						tempText += "\n";
						// The Chinese versions end with full-width ideographic full stops followed
						// by an ASCII "!", and these exact characters are what the display
						// receives.
						tempText += "George is Kidnapped ..!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "不好了！";
						tempText += "\n";
						tempText += "乔治被绑架了。。!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "不好了！";
						tempText += "\n";
						tempText += "喬治被綁架了。。!";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 1){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// The highlight closes the first line, and the break is appended after it,
						// so the marked phrase does not run onto the second line.
						tempText = "He won a " + getHighlightedText("Lucky Draw");
						tempText += "\n";
						tempText += "but was kidnapped right away ..";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "他抽到了" + getHighlightedText("幸运大奖");
						tempText += "\n";
						tempText += "谁知道马上就被绑架了呢。。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "他抽到了" + getHighlightedText("幸運大獎");
						tempText += "\n";
						tempText += "誰知道馬上就被綁架了呢。。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 2){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "You don't tell anyone about";
						tempText += "\n";
						// The second line is rebuilt with tempText = tempText + ..., so the first
						// line and the break are kept. The highlighted phrase then sits between
						// "winning a " and "..".
						tempText = tempText + "winning a " + getHighlightedText("Lucky Draw") + "..";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "你根本不该在大庭广众之下，";
						tempText += "\n";
						tempText += "告诉别人你赢了大奖。。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "你根本不該在大庭廣眾之下，";
						tempText += "\n";
						tempText += "告訴別人你贏了大獎。。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 3){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Oh no... George.. No..!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "不。。 乔治。。。 哦不。。!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "不。。 喬治。。。 哦不。。!";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 4){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "You must be safe .. George!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "你一定要平安。。乔治啊！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "你一定要平安。。喬治啊！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 5){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// Two separate highlights appear in one message: the first ends line one
						// and the second sits inside quotes on line two. Each call wraps only its
						// own argument.
						tempText = "You Won a " + getHighlightedText("Lucky Draw") + "!";
						tempText += "\n";
						tempText = tempText + "That is a '" + getHighlightedText("Gripper") + "'!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						// The Chinese versions open with an ASCII ".." and use ASCII "!" after
						// each highlighted word, matching the English punctuation.
						tempText = "哇啊啊.. 你也抽到了" + getHighlightedText("大奖") + "!";
						tempText += "\n";
						tempText = tempText + "那是一个'" + getHighlightedText("夹手") + "'!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "哇啊啊.. 你也抽到了" + getHighlightedText("大獎") + "!";
						tempText += "\n";
						tempText = tempText + "那是一個'" + getHighlightedText("夾手") + "'!";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 6){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Let's use " + getHighlightedText("gripper") + " to";
						tempText += "\n";
						tempText += "bring back George!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						// Chinese fits this on one line with the highlight in the middle, while
						// English breaks after "to".
						tempText = "那就用" + getHighlightedText("夹手") + "把乔治带回来吧！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "那就用" + getHighlightedText("夾手") + "把喬治帶回來吧！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 7){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Let's use this car!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "那就用这台车吧!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "那就用這台車吧!";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 8){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// The whole sentence is one expression with the highlighted item in the
						// middle, and it has no line break in any language.
						tempText = "Let's install " + getHighlightedText("Gripper") + " to the car.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "那就安装" + getHighlightedText("夹手") + "在这台车上吧！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "那就安裝" + getHighlightedText("夾手") + "在這台車上吧！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 9){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Press again to rotate to the";
						tempText += "\n";
						// On the second line, the highlight comes first and the plain "
						// direction." follows.
						tempText = tempText + getHighlightedText("right") + " direction.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "再按一次向" + getHighlightedText("右") + "旋转。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "再按一次向" + getHighlightedText("右") + "旋轉。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 10){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Now setup the controller for it.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "现在来给它设置遥控器吧！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "現在來給它設置遙控器吧！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 11){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// Each language highlights the word for the controller, and the rest of
						// the sentence stays plain.
						tempText = "Setup " + getHighlightedText("Controller") + " for gripper!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "给夹手设置" + getHighlightedText("遥控器") + "吧！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "給夾手設置" + getHighlightedText("遙控器") + "吧！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 12){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// Only the option name is highlighted, matching the label the player is
						// told to choose.
						tempText = "Choose the " + getHighlightedText("Grip") + " option.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "请按" + getHighlightedText("夹住") + "选项。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "請按" + getHighlightedText("夾住") + "選項。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 13){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "I like that button.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "我还蛮喜欢那颗按钮的。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "我還蠻喜歡那顆按鈕的。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 14){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Let's decide for the ";
						tempText += "\n";
						// The first English line ends with a space before the break, so the
						// highlighted word opens the second line on its own.
						tempText = tempText + getHighlightedText("Release") + " button.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "再来决定" + getHighlightedText("释放") + "功能的按钮。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "再來決定" + getHighlightedText("釋放") + "功能的按鈕。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 15){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "That button might be a good choice!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "那颗按钮或许是个好选择！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "那顆按鈕或許是個好選擇！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 16){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Bravo! We made it!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "万岁！我们办到了！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "萬歲！我們辦到了！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 17){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "But the car is heavy,";
						tempText += "\n";
						// The second line appends the plain "Let's ", the highlighted action and a
						// plain ending, and the line break from the previous step stays in front
						// of them.
						tempText = tempText + "Let's " + getHighlightedText("Remove") + " some objects!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "但是车子好像有点重，";
						tempText += "\n";
						tempText = tempText + "那么就来" + getHighlightedText("拆除") + "些东西吧！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "但是車子好像有點重，";
						tempText += "\n";
						tempText = tempText + "那麼就來" + getHighlightedText("拆除") + "些東西吧！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 18){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Let's " + getHighlightedText("Remove") + " the top object";
						tempText += "\n";
						tempText += "from the car.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "那就把车顶上的东西";
						tempText += "\n";
						// In Chinese the highlight starts the second line, so the break must be
						// appended before the highlighted verb.
						tempText = tempText + getHighlightedText("拆除") + "掉好了。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "那就把車頂上的東西";
						tempText += "\n";
						tempText = tempText + getHighlightedText("拆除") + "掉好了。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 19){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Fantastic!";
						tempText += "\n";
						// Second line: highlighted action word first, then its plain explanation.
						tempText = tempText + getHighlightedText("Save") + " it for future use!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "棒极了!";
						tempText += "\n";
						// Both Chinese versions keep a space between the highlighted word and the
						// rest of the line, while most other Chinese lines join their pieces
						// directly.
						tempText = tempText + getHighlightedText("储存") + " 起来以后还可以使用！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "棒極了!";
						tempText += "\n";
						tempText = tempText + getHighlightedText("儲存") + " 起來以後還可以使用！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 20){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// The highlight ends the first line, and the alternative choice follows on
						// the second line after the break.
						tempText = "Choose a slot to " + getHighlightedText("Save");
						tempText += "\n";
						tempText += "OR close without save.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "选择一个空档" + getHighlightedText("储存");
						tempText += "\n";
						tempText += "或直接关闭不进行储存档案。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "選擇一個空檔" + getHighlightedText("儲存");
						tempText += "\n";
						tempText += "或直接關閉不進行儲存檔案。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 21){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// Plain single-line message. The surrounding lines of level 2 alternate
						// between plain and highlighted text.
						tempText = "Let's go save George!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "走，去救乔治吧！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "走，去救喬治吧！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 22){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "We must hurry!";
						tempText += "\n";
						tempText += "George is in danger!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "我们得赶紧滴！";
						tempText += "\n";
						tempText += "乔治有危险了!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "我們得趕緊滴！";
						tempText += "\n";
						tempText += "喬治有危險了!";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 23){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// The highlighted item name is followed by a plain "..", so the trailing
						// dots are not marked.
						tempText = "Let me try using " + getHighlightedText("Gripper") + "..";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "我来看看怎么使用" + getHighlightedText("夹手") + "..";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "我來看看怎麼使用" + getHighlightedText("夾手") + "..";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 24){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// Only the verb is highlighted, in the middle of the question.
						tempText = "How about " + getHighlightedText("Releasing") + " the gripper?";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "那么又是如何" + getHighlightedText("释放") + "夹手呢？";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "那麼又是如何" + getHighlightedText("釋放") + "夾手呢？";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 25){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// English splits into two lines, while both Chinese versions keep the same
						// content on a single line.
						tempText = "I will save George!";
						tempText += "\n";
						tempText += "Trust meeeeh!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "我会救出乔治的！相信俺！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "我會救出喬治的！相信俺！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}
			}else if (level == 3){
				// Level 3 covers indexes 0 to 11 and is the last level with text. Any higher level
				// returns the empty default.
				if (index == 0){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "George escaped with Mary!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "乔治带着马利亚逃跑了！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "喬治帶著馬利亞逃跑了！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 1){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Because Mary's Father stopped";
						tempText += "\n";
						// Both parts are plain text, split by a break after "stopped" in English
						// and after the equivalent verb phrase in Chinese.
						tempText += "their marriage ..";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "因为马利亚的父亲阻止了";
						tempText += "\n";
						tempText += "他们的婚礼 。。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "因為馬利亞的父親阻止了";
						tempText += "\n";
						tempText += "他們的婚禮 。。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 2){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Let's go find George!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "我们找乔治去吧！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "我們找喬治去吧！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 3){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "We need to setup the";
						tempText += "\n";
						// The entire second line, including its full stop, is passed to
						// getHighlightedText, so the period is marked too.
						tempText += getHighlightedText("Camera look-at target.");
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "我们得先设置";
						tempText += "\n";
						tempText += getHighlightedText("摄像头追踪目标。");
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "我們得先設置";
						tempText += "\n";
						tempText += getHighlightedText("攝像頭追踪目標。");
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 4){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// English gives this line no highlight, while both Chinese versions
						// highlight the position phrase at the end.
						tempText = "Let's setup Camera look-at position.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "先来设置摄像头的" + getHighlightedText("追踪位置");
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "先來設置攝像頭的" + getHighlightedText("追踪位置");
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 5){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "I must go find George now!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "我得出发去寻找乔治了！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "我得出發去尋找喬治了！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 6){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "George must be somewhere nearby,";
						tempText += "\n";
						tempText += "let's check the map out!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "乔治一定还在附近，";
						tempText += "\n";
						tempText += "我们来查查看吧！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "喬治一定還在附近，";
						tempText += "\n";
						tempText += "我們來查查看吧！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 7){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "I have to turn off ";
						tempText += "\n";
						// The highlighted feature name starts the second line, and the plain "
						// first." is appended after it.
						tempText = tempText + getHighlightedText("Camera Look-At") + " first.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "我得先关闭";
						tempText += "\n";
						// Chinese appends the full-width full stop outside the highlight, after
						// the marked feature name.
						tempText = tempText + getHighlightedText("摄像头追踪功能") + "。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "我得先關閉";
						tempText += "\n";
						tempText = tempText + getHighlightedText("攝像頭追踪功能") + "。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 8){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Let's find out where George is.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "赶紧找找看乔治跑哪去了。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "趕緊找找看喬治跑哪去了。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 9){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Ahh! He's there!";
						tempText += "\n";
						// Two plain clauses are split by one break, the same shape as in the two
						// Chinese versions.
						tempText += "Let's get back to the car!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "啊啊！我看到乔治了！";
						tempText += "\n";
						tempText += "我们先回到车上吧！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "啊啊！我看到喬治了！";
						tempText += "\n";
						tempText += "我們先回到車上吧！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 10){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						tempText = "Let's check out the ";
						tempText += "\n";
						// The plain word after the highlight is appended on the same expression,
						// so no space or break separates the marked word from it.
						tempText = tempText + getHighlightedText("Controllers") + " for the car.";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "现在让我来看看车子的";
						tempText += "\n";
						tempText = tempText + getHighlightedText("遥控器") + "怎么使用。";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "現在讓我來看看車子的";
						tempText += "\n";
						tempText = tempText + getHighlightedText("遙控器") + "怎麼使用。";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}else if (index == 11){
					if (m_currentLanguage == LANGUAGE_ENGLISH){
						// Last handled index of level 3. Index 12 or more in this level matches
						// nothing and returns the default.
						tempText = "Okay, let's save George now!";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
						tempText = "好，我们救乔治去！";
					}else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
						tempText = "好，我們救喬治去！";
					}else if (m_currentLanguage == LANGUAGE_JAPANESE){
						tempText = string.Empty;
					}
				}
			}

		}

		// This is the only return point. Whatever the matched branch built, or the untouched empty
		// default, is handed back here.
		return tempText;

	}



}
