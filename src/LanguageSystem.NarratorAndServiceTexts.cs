public partial class LanguageSystem {

	/// <summary>
	/// Picks one congratulation string at random for the current language. A single index is drawn
	/// once, and m_currentLanguage then chooses which table of literals that index is matched
	/// against. English and both Chinese variants map all twenty indices; Japanese and Malay first
	/// fold the index into ten slots. The result is plain text with no highlighting. It is
	/// string.Empty when m_currentLanguage equals none of the five constants checked.
	/// </summary>
	public string getRandomPraiseText ()
	{
		// This stays empty for any language the chain below does not test, so callers get an empty
		// string rather than text in a fallback language.
		string praise_text = string.Empty;
		// With int arguments, UnityEngine.Random.Range excludes the upper bound, so the index is 0
		// through 19, one per entry in the twenty-entry tables. If a table grows, this bound must
		// grow too, or the new entries are never drawn.
		int randomIndex = UnityEngine.Random.Range (0, 20);

		// Languages are tested in a fixed chain and only the first equal constant is used. Inside
		// each branch the index is compared one value at a time until it matches.
		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			if (randomIndex == 0) {
				praise_text = "You're My Hero!";
			} else if (randomIndex == 1) {
				praise_text = "Well Done!";
			} else if (randomIndex == 2) {
				praise_text = "Good Job!";
			} else if (randomIndex == 3) {
				praise_text = "Fantastic!";
			} else if (randomIndex == 4) {
				praise_text = "You saved the World!";
			} else if (randomIndex == 5) {
				praise_text = "Peaceful World!";
			} else if (randomIndex == 6) {
				praise_text = "Love You!";
			} else if (randomIndex == 7) {
				praise_text = "You're our Hope!";
			} else if (randomIndex == 8) {
				praise_text = "Brilliant!";
			} else if (randomIndex == 9) {
				praise_text = "Genius!";
			} else if (randomIndex == 10) {
				praise_text = "Congratulizabosationals!";
			} else if (randomIndex == 11) {
				praise_text = "Your my Amigo!";
			} else if (randomIndex == 12) {
				praise_text = "Gracias mi Amigo!";
			} else if (randomIndex == 13) {
				praise_text = "Obrigado meu Amigo!";
			} else if (randomIndex == 14) {
				praise_text = "Mencintaimu temanku!";
			} else if (randomIndex == 15) {
				praise_text = "You are in Newspaper!";
			} else if (randomIndex == 16) {
				praise_text = "amigo genio!";
			} else if (randomIndex == 17) {
				praise_text = "Fantástico! Amigo!";
			} else if (randomIndex == 18) {
				praise_text = "Maaaaagnificient!";
			} else if (randomIndex == 19) {
				praise_text = "Espléndido Resultado!";
			}
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			// The simplified Chinese table uses indices 18 and 19 for the same two literals that
			// sit at English indices 17 and 19.
			if (randomIndex == 0) {
				praise_text = "您是我的大英雄！";
			} else if (randomIndex == 1) {
				praise_text = "好极了！";
			} else if (randomIndex == 2) {
				praise_text = "您好棒哦！亲！";
			} else if (randomIndex == 3) {
				praise_text = "世界又一次和平了！";
			} else if (randomIndex == 4) {
				praise_text = "天才的设计！";
			} else if (randomIndex == 5) {
				praise_text = "太完美了！";
			} else if (randomIndex == 6) {
				praise_text = "太感谢您了！";
			} else if (randomIndex == 7) {
				praise_text = "感恩有您！";
			} else if (randomIndex == 8) {
				praise_text = "你拯救了地球！";
			} else if (randomIndex == 9) {
				praise_text = "您是我们的希望！";
			} else if (randomIndex == 10) {
				praise_text = "今天开始叫你‘希望哥’！";
			} else if (randomIndex == 11) {
				praise_text = "好稀饭稀饭稀饭你哦！";
			} else if (randomIndex == 12) {
				praise_text = "你肿的肿的好厉害涅！";
			} else if (randomIndex == 13) {
				praise_text = "请做我的Amigo吧！";
			} else if (randomIndex == 14) {
				praise_text = "超人，宝贝你是超人！";
			} else if (randomIndex == 15) {
				praise_text = "你很猴塞雷哦的涅！";
			} else if (randomIndex == 16) {
				praise_text = "请接受我们的电视采访！";
			} else if (randomIndex == 17) {
				praise_text = "报纸天天登你的新闻！";
			} else if (randomIndex == 18) {
				praise_text = "Fantástico! Amigo!";
			} else if (randomIndex == 19) {
				praise_text = "Espléndido Resultado!";
			}
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			// The traditional table matches the simplified one entry for entry, so the same index
			// gives the matching text in either script.
			if (randomIndex == 0) {
				praise_text = "您是我的大英雄！";
			} else if (randomIndex == 1) {
				praise_text = "好極了！";
			} else if (randomIndex == 2) {
				praise_text = "您好棒哦！親！";
			} else if (randomIndex == 3) {
				praise_text = "世界又一次和平了！";
			} else if (randomIndex == 4) {
				praise_text = "天才的設計！";
			} else if (randomIndex == 5) {
				praise_text = "太完美了！";
			} else if (randomIndex == 6) {
				praise_text = "太感謝您了！";
			} else if (randomIndex == 7) {
				praise_text = "感恩有您！";
			} else if (randomIndex == 8) {
				praise_text = "你拯救了地球！";
			} else if (randomIndex == 9) {
				praise_text = "您是我們的希望！";
			} else if (randomIndex == 10) {
				praise_text = "今天開始叫你‘希望哥’！";
			} else if (randomIndex == 11) {
				praise_text = "好稀飯稀飯稀飯你哦！";
			} else if (randomIndex == 12) {
				praise_text = "你腫的腫的好厲害涅！";
			} else if (randomIndex == 13) {
				praise_text = "請做我的Amigo吧！";
			} else if (randomIndex == 14) {
				praise_text = "超人，寶貝你是超人！";
			} else if (randomIndex == 15) {
				praise_text = "你很猴塞雷哦的涅！";
			} else if (randomIndex == 16) {
				praise_text = "請接受我們的電視採訪！";
			} else if (randomIndex == 17) {
				praise_text = "報紙天天登你的新聞！";
			} else if (randomIndex == 18) {
				praise_text = "Fantástico! Amigo!";
			} else if (randomIndex == 19) {
				praise_text = "Espléndido Resultado!";
			}
		} else if (m_currentLanguage == LANGUAGE_JAPANESE) {
			// Japanese has only ten entries, so the 0–19 index is folded with a remainder. For
			// example, 3 and 13 both give 3, and 19 gives 9. Each Japanese entry therefore has a
			// 2-in-20 chance, the same 1-in-10 odds as drawing ten values directly.
			randomIndex = randomIndex % 10;
			if (randomIndex == 0) {
				praise_text = "ワンダフルですね！";
			} else if (randomIndex == 1) {
				praise_text = "すごい頭がいい";
			} else if (randomIndex == 2) {
				praise_text = "さすがだー!";
			} else if (randomIndex == 3) {
				praise_text = "神ゲー";
			} else if (randomIndex == 4) {
				praise_text = "頭イイネ";
			} else if (randomIndex == 5) {
				praise_text = "天才です. !";
			} else if (randomIndex == 6) {
				praise_text = "君は天才だ";
			} else if (randomIndex == 7) {
				praise_text = "このゲームに感動した";
			} else if (randomIndex == 8) {
				praise_text = "キレッキレなゲーム";
			} else if (randomIndex == 9) {
				praise_text = "ゲームジニアス~";
			}
		} else if (m_currentLanguage == LANGUAGE_MALAY) {
			// Malay folds the index the same way as Japanese, e.g. 14 % 10 = 4. Entries 8 and 9
			// hold the same word, so that word is returned with probability 4 in 20.
			randomIndex = randomIndex % 10;
			if (randomIndex == 0) {
				praise_text = "Anda mantab!";
			} else if (randomIndex == 1) {
				praise_text = "Terbaik";
			} else if (randomIndex == 2) {
				praise_text = "Hebat";
			} else if (randomIndex == 3) {
				praise_text = "Mengasyikkan";
			} else if (randomIndex == 4) {
				praise_text = "Indah";
			} else if (randomIndex == 5) {
				praise_text = "Keren";
			} else if (randomIndex == 6) {
				praise_text = "Bagus";
			} else if (randomIndex == 7) {
				praise_text = "Berarti";
			} else if (randomIndex == 8) {
				praise_text = "Bijak";
			} else if (randomIndex == 9) {
				praise_text = "Bijak";
			}
		}

		// Every praise string assigned above is a single line with no getHighlightedText call,
		// unlike most of the getters below.
		return praise_text;
	}

	/// <summary>
	/// Returns one of eleven randomly chosen remarks for the current language. Several English and
	/// Chinese entries are two lines joined with "\n" and pass a phrase through getHighlightedText,
	/// so the result contains whatever that method returns for its argument. Japanese and Malay
	/// entries are single-line plain text, and unhandled languages yield string.Empty.
	/// </summary>
	public string getTouchedNarratorText ()
	{
		string narrator_text = string.Empty;
		// Range(0, 11) yields 0 through 10 inclusive, which matches the eleven branches in the
		// English and both Chinese tables.
		int randomIndex = UnityEngine.Random.Range (0, 11);

		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			if (randomIndex == 0) {
				// The explicit "\n" fixes where the two lines split. English entries 0 and 3
				// produce identical text, so this message is drawn with probability 2 in 11.
				narrator_text = "If you like this game,";
				narrator_text += "\n";
				narrator_text += "Please share and rate!";
			} else if (randomIndex == 1) {
				narrator_text = "Arghh .. !";
			} else if (randomIndex == 2) {
				narrator_text = "Rate this game! :)";
			} else if (randomIndex == 3) {
				narrator_text = "If you like this game,";
				narrator_text += "\n";
				narrator_text += "Please share and rate!";
			} else if (randomIndex == 4) {
				narrator_text = "Support Creator of this Game!";
				narrator_text += "\n";
				// Only the second line goes through getHighlightedText; the first line is appended
				// as plain text.
				narrator_text += getHighlightedText ("Rovan Tessel");
			} else if (randomIndex == 5) {
				// Highlighting can sit mid-sentence: here the highlighted word is concatenated
				// between two plain fragments.
				narrator_text = "Thank you for your " + getHighlightedText ("Support") + "!";
			} else if (randomIndex == 6) {
				narrator_text = "This game is created";
				narrator_text += "\n";
				narrator_text += "by " + getHighlightedText ("ONLY ONE MAN") + "?";
			} else if (randomIndex == 7) {
				narrator_text = "Help the Creator by";
				narrator_text += "\n";
				narrator_text += getHighlightedText ("Sharing this game!");
			} else if (randomIndex == 8) {
				narrator_text = "Brilliant!";
			} else if (randomIndex == 9) {
				narrator_text = "Genius!";
			} else if (randomIndex == 10) {
				narrator_text = "For the Son of Man came to seek and";
				narrator_text += "\n";
				// The parenthesised reference at the end is the only highlighted part; the
				// sentence before it is plain.
				narrator_text += "to save the lost. " + getHighlightedText ("(Luke 19:10)");
			}
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			// The Chinese narrator entries do not mirror the English ones index for index. For
			// example, index 0 is a single line here but two lines in English.
			if (randomIndex == 0) {
				narrator_text = "谢谢你支持这个游戏！";
			} else if (randomIndex == 1) {
				narrator_text = "啊啊！";
			} else if (randomIndex == 2) {
				narrator_text = "给这个游戏一些支持点评呗! :)";
			} else if (randomIndex == 3) {
				narrator_text = "如果你喜欢这个游戏，";
				narrator_text += "\n";
				narrator_text += "请分享给你的最好朋友呗！";
			} else if (randomIndex == 4) {
				narrator_text = "请支持游戏作者的创作!";
			} else if (randomIndex == 5) {
				narrator_text = "太感谢您的爱心支持了!";
			} else if (randomIndex == 6) {
				narrator_text = "这个游戏一手包办都只有";
				narrator_text += "\n";
				narrator_text += "作者" + getHighlightedText ("Rovan") + "一个人哦！";
			} else if (randomIndex == 7) {
				narrator_text = "您可以帮助游戏作者透过" + getHighlightedText ("分享给其他人！");
			} else if (randomIndex == 8) {
				narrator_text = "感恩有您！";
			} else if (randomIndex == 9) {
				narrator_text = "好极了！";
			} else if (randomIndex == 10) {
				narrator_text = "'人子来，为要寻找拯救失丧的人'";
				narrator_text += "\n";
				narrator_text += getHighlightedText ("（路加19章10节）");
			}
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			// The traditional narrator table matches the simplified one index for index.
			if (randomIndex == 0) {
				narrator_text = "謝謝你支持這個遊戲！";
			} else if (randomIndex == 1) {
				narrator_text = "啊啊！";
			} else if (randomIndex == 2) {
				narrator_text = "給這個遊戲一些支持點評唄! :)";
			} else if (randomIndex == 3) {
				narrator_text = "如果你喜歡這個遊戲，";
				narrator_text += "\n";
				narrator_text += "請分享給你的最好朋友唄！";
			} else if (randomIndex == 4) {
				narrator_text = "請支持遊戲作者的創作!";
			} else if (randomIndex == 5) {
				narrator_text = "太感謝您的愛心支持了!";
			} else if (randomIndex == 6) {
				narrator_text = "這個遊戲一手包辦都只有";
				narrator_text += "\n";
				narrator_text += "作者" + getHighlightedText ("Rovan") + "一個人哦！";
			} else if (randomIndex == 7) {
				narrator_text = "您可以幫助遊戲作者透過" + getHighlightedText ("分享給其他人！");
			} else if (randomIndex == 8) {
				narrator_text = "感恩有您！";
			} else if (randomIndex == 9) {
				narrator_text = "好極了！";
			} else if (randomIndex == 10) {
				narrator_text = "'人子來，為要尋找拯救失喪的人'";
				narrator_text += "\n";
				narrator_text += getHighlightedText ("（路加19章10節）");
			}
		} else if (m_currentLanguage == LANGUAGE_JAPANESE) {
			// Folding 0–10 with % 10 sends 10 back to 0. Japanese entry 0 is therefore drawn with
			// probability 2 in 11 and entries 1–9 with 1 in 11 each. Entries 5 through 9 all hold
			// the same text, so that text appears 5 times in 11.
			randomIndex = randomIndex % 10;
			if (randomIndex == 0) {
				narrator_text = "わーびっくり！";
			} else if (randomIndex == 1) {
				narrator_text = "こんなことは";
			} else if (randomIndex == 2) {
				narrator_text = "何か用ですか?";
			} else if (randomIndex == 3) {
				narrator_text = "ドキドキ。。。";
			} else if (randomIndex == 4) {
				narrator_text = "ほっこり。。。";
			} else if (randomIndex == 5) {
				narrator_text = "。。。";
			} else if (randomIndex == 6) {
				narrator_text = "。。。";
			} else if (randomIndex == 7) {
				narrator_text = "。。。";
			} else if (randomIndex == 8) {
				narrator_text = "。。。";
			} else if (randomIndex == 9) {
				narrator_text = "。。。";
			}
		} else if (m_currentLanguage == LANGUAGE_MALAY) {
			// Malay folds the index the same way, so an index of 10 also lands on entry 0 here.
			randomIndex = randomIndex % 10;
			if (randomIndex == 0) {
				narrator_text = "Gotcha!";
			} else if (randomIndex == 1) {
				narrator_text = "Terkena &#33";
			} else if (randomIndex == 2) {
				narrator_text = "apa saya boleh membantu?";
			} else if (randomIndex == 3) {
				narrator_text = "kau tak akan lepes dari saya :D";
			} else if (randomIndex == 4) {
				narrator_text = "seronok bermain dengan awak :)";
			} else if (randomIndex == 5) {
				narrator_text = "selamat tinggal. :(";
			} else if (randomIndex == 6) {
				narrator_text = "semangat";
			} else if (randomIndex == 7) {
				narrator_text = "jaga diri";
			} else if (randomIndex == 8) {
				narrator_text = "bagi semangat";
			} else if (randomIndex == 9) {
				narrator_text = "kekalkan semangat anda";
			}
		}
		return narrator_text;
	}

	/// <summary>
	/// Returns the label for the skip action. Only English and the two Chinese variants are
	/// compared, so with Japanese or Malay selected the result is string.Empty.
	/// </summary>
	public string getSkipText ()
	{
		string skip_text = string.Empty;

		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			skip_text = "Skip";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			skip_text = "跳过";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			skip_text = "跳過";
		}

		return skip_text;
	}

	/// <summary>
	/// Follows the same three-language pattern as getSkipText: any other current language returns
	/// string.Empty.
	/// </summary>
	public string getRateText ()
	{
		string rate_text = string.Empty;

		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			rate_text = "Rate";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			rate_text = "评分";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			rate_text = "評分";
		}

		return rate_text;
	}

	/// <summary>
	/// Builds the message reporting the result of restoring purchases. bSuccess is checked before
	/// the language, so each outcome has its own language chain.
	/// </summary>
	public string getRestorePurchased (bool bSuccess)
	{
		string restorePurchased = string.Empty;

		// The success text ends with a restart instruction, separated from the first part by a
		// blank line made from two consecutive "\n".
		if (bSuccess) {
			if (m_currentLanguage == LANGUAGE_ENGLISH) {
				restorePurchased = "Purchase Restored";
				restorePurchased += "\n";
				restorePurchased += "Successfully!";
				restorePurchased += "\n";
				restorePurchased += "\n";
				restorePurchased += "Please restart the game.";
			} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
				restorePurchased = "恢复购买已经成功！";
				restorePurchased += "\n";
				restorePurchased += "\n";
				restorePurchased += "请重新启动游戏。";

			} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
				// The traditional Chinese branch assigns the same literals as the simplified
				// branch, so both settings show identical text for this message.
				restorePurchased = "恢复购买已经成功！";
				restorePurchased += "\n";
				restorePurchased += "\n";
				restorePurchased += "请重新启动游戏。";
			}
		} else {
			// The failure text has no restart instruction. English splits it over two lines, while
			// the Chinese variants keep it on one.
			if (m_currentLanguage == LANGUAGE_ENGLISH) {
				restorePurchased = "Purchase Restored";
				restorePurchased += "\n";
				restorePurchased += "Failed.";

			} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
				restorePurchased = "恢复购买失败。";

			} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
				// As with success, both Chinese settings receive the same literal on failure.
				restorePurchased = "恢复购买失败。";

			}
		}

		return restorePurchased;
	}

	/// <summary>
	/// Picks one of five credit or slogan lines. Range(0, 5) gives 0 through 4, one per branch, and
	/// only index 0 spans two lines. Languages other than English and the two Chinese variants get
	/// string.Empty.
	/// </summary>
	public string getAuthorName ()
	{
		string authorname = string.Empty;
		int random_producer = UnityEngine.Random.Range (0, 5);

		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			if (random_producer == 0) {
				authorname = "A Game by ONE MAN ARMY";
				authorname += "\n";
				authorname += "Rovan Tessel";
			} else if (random_producer == 1) {
				authorname = "Be Kind and Save People!";
			} else if (random_producer == 2) {
				authorname = "Busy Rescuing People! No Time for Dinner!";
			} else if (random_producer == 3) {
				authorname = "Little Rescue Machine!";
			} else if (random_producer == 4) {
				authorname = "Someone needs help!";
			}
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			if (random_producer == 0) {
				authorname = "我是游戏作者Rovan Tessel";
				authorname += "\n";
				authorname += "只有我一个人在制作游戏丫~";
			} else if (random_producer == 1) {
				authorname = "成为善良的人拯救世界！";
			} else if (random_producer == 2) {
				authorname = "一整天都在救人！饭都来不及吃！";
			} else if (random_producer == 3) {
				authorname = "小小救命机！";
			} else if (random_producer == 4) {
				authorname = "救了一个，还有千千万万个！";
			}
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			if (random_producer == 0) {
				authorname = "我是遊戲作者Rovan Tessel";
				authorname += "\n";
				authorname += "只有我一個人在製作遊戲丫~";
			} else if (random_producer == 1) {
				authorname = "成為善良的人拯救世界！";
			} else if (random_producer == 2) {
				authorname = "一整天都在救人！飯都來不及吃！";
			} else if (random_producer == 3) {
				authorname = "小小救命機！";
			} else if (random_producer == 4) {
				authorname = "救了一個，還有千千萬萬個！";
			}
		}

		return authorname;
	}


	/// <summary>
	/// Prompt saying the data is not yet saved and asking whether to save now. The statement and
	/// the question are separated by a blank line from two "\n" in a row.
	/// </summary>
	public string getSavingReminderText ()
	{
		string savingReminder = string.Empty;

		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			savingReminder = "Your data not saved yet";
			savingReminder += "\n";
			savingReminder += "\n";
			savingReminder += "Save Your machine Now?";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			savingReminder = "你的机器尚未储存";
			savingReminder += "\n";
			savingReminder += "\n";
			savingReminder += "是否進行儲存？";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			savingReminder = "你的機器尚未儲存";
			savingReminder += "\n";
			savingReminder += "\n";
			savingReminder += "是否進行儲存？";
		}
		return savingReminder;
	}

	/// <summary>
	/// Single-line notice. As with the other fixed-text getters here, unhandled languages return
	/// string.Empty.
	/// </summary>
	public string getMapEditorRewardText ()
	{
		string editorRewardText = string.Empty;

		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			editorRewardText = "Map Editor Items Unlocked!";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			editorRewardText = "地图编辑器的新道具获得！";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			editorRewardText = "地圖編輯器的新道具獲得！";
		}
		return editorRewardText;
		
	}

	/// <summary>
	/// Status text shown during GIF export. The simplified and traditional branches hold the same
	/// literal.
	/// </summary>
	public string getRecorderSavingText ()
	{
		string recorderSavingText = string.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			recorderSavingText = "Exporting GIF Images ..";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			recorderSavingText = "输出GIF图像中。。";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			recorderSavingText = "输出GIF图像中。。";
		}
		return recorderSavingText;		
	}

	/// <summary>
	/// Prefix for a recording-end message. Every variant ends in a space, so text a caller
	/// concatenates after it stays separated from the words; removing the space would run them
	/// together.
	/// </summary>
	public string getRecorderRecordingText ()
	{
		string recorderRecordingText = string.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			recorderRecordingText = "Recording End in ";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			recorderRecordingText = "摄影将结束于 ";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			recorderRecordingText = "攝影將結束於 ";
		}
		return recorderRecordingText;		
	}

	
	/// <summary>
	/// Two-line notice after a GIF is stored. The first line names the destination, passed through
	/// getHighlightedText, and the second asks the player to wait.
	/// </summary>
	public string getGIFSavedText ()
	{
		string GIFSavedText = string.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			GIFSavedText = "GIF saved to " + getHighlightedText ("Photo Album");
			GIFSavedText += "\n";
			GIFSavedText += "Please Wait a while to refresh Album.";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			GIFSavedText = "GIF 已经储存至" + getHighlightedText ("相册");
			GIFSavedText += "\n";
			GIFSavedText += "请稍候片刻以更新相册。";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			GIFSavedText = "GIF 已經儲存至" + getHighlightedText ("相冊");
			GIFSavedText += "\n";
			GIFSavedText += "請稍候片刻以更新相冊。";
		}
		return GIFSavedText;		
	}

	/// <summary>
	/// Wait message during GIF export. The highlighted phrase sits in the middle of the second
	/// line, between a plain prefix and trailing dots.
	/// </summary>
	public string getGIFWaitForRecordingText ()
	{
		string GIFWaitText = string.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			GIFWaitText = "Please Wait";
			GIFWaitText += "\n";
			GIFWaitText += "Exporting " + getHighlightedText ("GIF Images") + " ..";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			GIFWaitText = "请稍等";
			GIFWaitText += "\n";
			GIFWaitText += "正在输出 " + getHighlightedText ("GIF 图像中") + "。。";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			GIFWaitText = "請稍等";
			GIFWaitText += "\n";
			GIFWaitText += "正在輸出 " + getHighlightedText ("GIF 圖像中") + "。。";
		}
		return GIFWaitText;		
	}

	/// <summary>
	/// Here the highlight covers the entire first line, followed by a blank line and a plain
	/// request to wait.
	/// </summary>
	public string getPurchaseWaitingText ()
	{
		string purchaseWaitText = string.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			purchaseWaitText = getHighlightedText ("Purchase Request in progress");
			purchaseWaitText += "\n";
			purchaseWaitText += "\n";
			purchaseWaitText += "Please Wait ..";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			purchaseWaitText = getHighlightedText ("购买申请进行中");
			purchaseWaitText += "\n";
			purchaseWaitText += "\n";
			purchaseWaitText += "请稍后片刻。";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			purchaseWaitText = getHighlightedText ("購買申請進行中");
			purchaseWaitText += "\n";
			purchaseWaitText += "\n";
			purchaseWaitText += "請稍後片刻。";
		}
		return purchaseWaitText;		
	}

	/// <summary>
	/// Returns the label describing the current visual-quality choice. It reads the static
	/// GameEngine.m_system_water_effect on every call, so the label reflects the flag at that
	/// moment and must be fetched again after the flag changes.
	/// </summary>
	public string getPerformanceText ()
	{
		string performanceText = string.Empty;

		// False selects the fast label and true the slow one. English spreads each label over two
		// lines; the Chinese labels are single-line.
		if (!GameEngine.m_system_water_effect) {
			if (m_currentLanguage == LANGUAGE_ENGLISH) {
				performanceText = "Fast";
				performanceText += "\n";
				performanceText += "Ugly";
			} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
				performanceText = "快速但丑";
			} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
				performanceText = "快速但醜";
			}

		} else {
			if (m_currentLanguage == LANGUAGE_ENGLISH) {
				performanceText = "Slow";
				performanceText += "\n";
				performanceText += "Beauty";
			} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
				performanceText = "美白而慢";
			} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
				performanceText = "美白而慢";
			}
		}

		return performanceText;
		
	}

	/// <summary>
	/// Confirmation prompt before ending a GIF recording: a statement containing the highlighted
	/// term, a blank line, then the question.
	/// </summary>
	public string getAbortGIFRecordingText ()
	{
		string GIFAbortText = string.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			GIFAbortText = "This will abort " + getHighlightedText ("GIF Recording") + ".";
			GIFAbortText += "\n";
			GIFAbortText += "\n";
			GIFAbortText += "Confirm?";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			GIFAbortText = "这样将终止" + getHighlightedText ("GIF 摄影") + "。";
			GIFAbortText += "\n";
			GIFAbortText += "\n";
			GIFAbortText += "确认吗？";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			GIFAbortText = "這樣將終止" + getHighlightedText ("GIF 攝影") + "。";
			GIFAbortText += "\n";
			GIFAbortText += "\n";
			GIFAbortText += "確認嗎？";
		}
		return GIFAbortText;		
	}

	/// <summary>
	/// Heading text; both Chinese variants use the same literal.
	/// </summary>
	public string getAchievementTitle ()
	{
		string achievementTitle = string.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH) {
				achievementTitle = "Achievements";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
				achievementTitle = "成就";
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
				achievementTitle = "成就";
		}
		
		return achievementTitle;		
	}
	
	/// <summary>
	/// Maps an achievement id to a two-line unlock notice: the highlighted title plus an "unlocked"
	/// suffix, then the threshold that earned it. achievementType is compared against the
	/// AchievementSystem constants one by one inside the current language's chain. An id that
	/// matches none, or a language other than English and the two Chinese variants, yields
	/// string.Empty.
	/// </summary>
	public string getAchievementNotificationText (int achievementType)
	{
		string notificationText = string.Empty;
		
		// The English thresholds fall into three groups: distance flown, people rescued and coins
		// earned. The Chinese tables test the same ids in the same order with the same numbers.
		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			if (achievementType == AchievementSystem.ACHIEVEMENT_LITTLE_PILOT) {
				notificationText = getHighlightedText ("Little Pilot") + " unlocked.";
				notificationText += "\n";
				notificationText += "Fly over 100 m.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_EAGLE_PILOT) {
				notificationText = getHighlightedText ("Eagle Pilot") + " unlocked.";
				notificationText += "\n";
				notificationText += "Fly over 2 km.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_CHIEF_PILOT) {
				notificationText = getHighlightedText ("Chief Pilot") + " unlocked.";
				notificationText += "\n";
				notificationText += "Fly over 5 km.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_ROYAL_PILOT) {
				notificationText = getHighlightedText ("Royal Pilot") + " unlocked.";
				notificationText += "\n";
				notificationText += "Fly over 10 km.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_ASTRONAUT) {
				notificationText = getHighlightedText ("Astronaut") + " unlocked.";
				notificationText += "\n";
				notificationText += "Fly over 100 km.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_ALIEN) {
				notificationText = getHighlightedText ("Alien") + " unlocked.";
				notificationText += "\n";
				notificationText += "Fly over 1,000 km.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_BRAVE_CITIZEN) {
				notificationText = getHighlightedText ("Brave Citizen") + " unlocked.";
				notificationText += "\n";
				notificationText += "Rescued 5 people.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_BOYS_BRIGADE) {
				notificationText = getHighlightedText ("Boy Brigade") + " unlocked.";
				notificationText += "\n";
				notificationText += "Rescued 20 people.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_SCOUT) {
				notificationText = getHighlightedText ("Scout") + " unlocked.";
				notificationText += "\n";
				notificationText += "Rescued 50 people.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_CAPTAIN) {
				notificationText = getHighlightedText ("Captain") + " unlocked.";
				notificationText += "\n";
				notificationText += "Rescued 100 people.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_COLONEL) {
				notificationText = getHighlightedText ("Captain") + " unlocked.";
				notificationText += "\n";
				notificationText += "Rescued 250 people.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_GENERAL) {
				notificationText = getHighlightedText ("Captain") + " unlocked.";
				notificationText += "\n";
				notificationText += "Rescued 500 people.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_LITTLE_TOWNIE) {
				notificationText = getHighlightedText ("Little Townie") + " unlocked.";
				notificationText += "\n";
				notificationText += "Earned 100 coins.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_BIG_TOWNIE) {
				notificationText = getHighlightedText ("Big Townie") + " unlocked.";
				notificationText += "\n";
				notificationText += "Earned 500 coins.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_RICH_KID) {
				notificationText = getHighlightedText ("Rich Kid") + " unlocked.";
				notificationText += "\n";
				notificationText += "Earned 1,500 coins.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_RICH_DAD) {
				notificationText = getHighlightedText ("Rich Dad") + " unlocked.";
				notificationText += "\n";
				notificationText += "Earned 3,000 coins.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_MARSHAL) {
				notificationText = getHighlightedText ("Marshal") + " unlocked.";
				notificationText += "\n";
				notificationText += "Earned 5,000 coins.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_MR_PRESIDENT) {
				notificationText = getHighlightedText ("Mr.President") + " unlocked.";
				notificationText += "\n";
				notificationText += "Earned 10,000 coins.";
			}
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			// In the Chinese variants the suffix is appended after a space, and the threshold line
			// ends with an ASCII period rather than a full-width one.
			if (achievementType == AchievementSystem.ACHIEVEMENT_LITTLE_PILOT) {
				notificationText = getHighlightedText ("小小飞机师") + " 获得.";
				notificationText += "\n";
				notificationText += "飞行高度100米.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_EAGLE_PILOT) {
				notificationText = getHighlightedText ("老鹰飞机师") + " 获得.";
				notificationText += "\n";
				notificationText += "飞行高度2公里.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_CHIEF_PILOT) {
				notificationText = getHighlightedText ("机师长") + " 获得.";
				notificationText += "\n";
				notificationText += "飞行高度5公里.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_ROYAL_PILOT) {
				notificationText = getHighlightedText ("皇家机师长") + " 获得.";
				notificationText += "\n";
				notificationText += "飞行高度10公里.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_ASTRONAUT) {
				notificationText = getHighlightedText ("太空人") + " 获得.";
				notificationText += "\n";
				notificationText += "飞行高度100公里.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_ALIEN) {
				notificationText = getHighlightedText ("外星人") + " 获得.";
				notificationText += "\n";
				notificationText += "飞行高度1,000公里.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_BRAVE_CITIZEN) {
				notificationText = getHighlightedText ("良好市民") + " 获得.";
				notificationText += "\n";
				notificationText += "拯救了5人.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_BOYS_BRIGADE) {
				notificationText = getHighlightedText ("童子军") + " 获得.";
				notificationText += "\n";
				notificationText += "拯救了20人.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_SCOUT) {
				notificationText = getHighlightedText ("侦察员") + " 获得.";
				notificationText += "\n";
				notificationText += "拯救了50人.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_CAPTAIN) {
				notificationText = getHighlightedText ("救援队长") + " 获得.";
				notificationText += "\n";
				notificationText += "拯救了100人.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_COLONEL) {
				notificationText = getHighlightedText ("陆军上校") + " 获得.";
				notificationText += "\n";
				notificationText += "拯救了250人.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_GENERAL) {
				notificationText = getHighlightedText ("大将军") + " 获得.";
				notificationText += "\n";
				notificationText += "拯救了500人.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_LITTLE_TOWNIE) {
				notificationText = getHighlightedText ("小市民") + " 获得.";
				notificationText += "\n";
				notificationText += "赚了100钱币.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_BIG_TOWNIE) {
				notificationText = getHighlightedText ("大市民") + " 获得.";
				notificationText += "\n";
				notificationText += "赚了500钱币.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_RICH_KID) {
				notificationText = getHighlightedText ("富二代") + " 获得.";
				notificationText += "\n";
				notificationText += "赚了1,500钱币.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_RICH_DAD) {
				notificationText = getHighlightedText ("富一代") + " 获得.";
				notificationText += "\n";
				notificationText += "赚了3,000钱币.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_MARSHAL) {
				notificationText = getHighlightedText ("金元帅") + " 获得.";
				notificationText += "\n";
				notificationText += "赚了5,000钱币.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_MR_PRESIDENT) {
				notificationText = getHighlightedText ("总统先生") + " 获得.";
				notificationText += "\n";
				notificationText += "赚了10,000钱币.";
			}
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			if (achievementType == AchievementSystem.ACHIEVEMENT_LITTLE_PILOT) {
				notificationText = getHighlightedText ("小小飛機師") + " 獲得.";
				notificationText += "\n";
				notificationText += "飛行高度100米.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_EAGLE_PILOT) {
				notificationText = getHighlightedText ("老鷹飛機師") + " 獲得.";
				notificationText += "\n";
				notificationText += "飛行高度2公里.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_CHIEF_PILOT) {
				notificationText = getHighlightedText ("機師長") + " 獲得.";
				notificationText += "\n";
				notificationText += "飛行高度5公里.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_ROYAL_PILOT) {
				notificationText = getHighlightedText ("皇家機師長") + " 獲得.";
				notificationText += "\n";
				notificationText += "飛行高度10公里.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_ASTRONAUT) {
				notificationText = getHighlightedText ("太空人") + " 獲得.";
				notificationText += "\n";
				notificationText += "飛行高度100公里.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_ALIEN) {
				notificationText = getHighlightedText ("外星人") + " 獲得.";
				notificationText += "\n";
				notificationText += "飛行高度1,000公里.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_BRAVE_CITIZEN) {
				notificationText = getHighlightedText ("良好市民") + " 獲得.";
				notificationText += "\n";
				notificationText += "拯救了5人.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_BOYS_BRIGADE) {
				notificationText = getHighlightedText ("童子軍") + " 獲得.";
				notificationText += "\n";
				notificationText += "拯救了20人.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_SCOUT) {
				notificationText = getHighlightedText ("偵察員") + " 獲得.";
				notificationText += "\n";
				notificationText += "拯救了50人.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_CAPTAIN) {
				notificationText = getHighlightedText ("救援隊長") + " 獲得.";
				notificationText += "\n";
				notificationText += "拯救了100人.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_COLONEL) {
				notificationText = getHighlightedText ("陸軍上校") + " 獲得.";
				notificationText += "\n";
				notificationText += "拯救了250人.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_GENERAL) {
				notificationText = getHighlightedText ("大將軍") + " 獲得.";
				notificationText += "\n";
				notificationText += "拯救了500人.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_LITTLE_TOWNIE) {
				notificationText = getHighlightedText ("小市民") + " 獲得.";
				notificationText += "\n";
				notificationText += "賺了100錢幣.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_BIG_TOWNIE) {
				notificationText = getHighlightedText ("大市民") + " 獲得.";
				notificationText += "\n";
				notificationText += "賺了500錢幣.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_RICH_KID) {
				notificationText = getHighlightedText ("富二代") + " 獲得.";
				notificationText += "\n";
				notificationText += "賺了1,500錢幣.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_RICH_DAD) {
				notificationText = getHighlightedText ("富一代") + " 獲得.";
				notificationText += "\n";
				notificationText += "賺了3,000錢幣.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_MARSHAL) {
				notificationText = getHighlightedText ("金元帥") + " 獲得.";
				notificationText += "\n";
				notificationText += "賺了5,000錢幣.";
			} else if (achievementType == AchievementSystem.ACHIEVEMENT_MR_PRESIDENT) {
				notificationText = getHighlightedText ("總統先生") + " 獲得.";
				notificationText += "\n";
				notificationText += "賺了10,000錢幣.";
			}
		}


		return notificationText;		
	}	
	
	/// <summary>
	/// Builds a two-line career summary from GameEngine.m_playerSystem: people rescued, then coins
	/// earned. Both counters are read at call time, so the text is a snapshot and must be rebuilt
	/// to show later values.
	/// </summary>
	public string getCareerStatsText ()
	{
		string careerStats = string.Empty;

		if (m_currentLanguage == LANGUAGE_ENGLISH) {
			// ToString("N0") formats with group separators and no decimals, using the current
			// culture. For example, 12345 becomes "12,345" under an English culture.
			careerStats = "Career Rescued " + GameEngine.m_playerSystem.m_rescued.ToString ("N0") + " people";
			careerStats += "\n";
			// m_money_earned gets the same N0 formatting, and the "$ " before it is a fixed
			// literal whatever the culture.
			careerStats += "Earned Coins $ " + GameEngine.m_playerSystem.m_money_earned.ToString ("N0");
		} else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED) {
			careerStats = "拯救人数 " + GameEngine.m_playerSystem.m_rescued.ToString ("N0") + "人";
			careerStats += "\n";
			careerStats += "累积赚取 $ " + GameEngine.m_playerSystem.m_money_earned.ToString ("N0");
		} else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL) {
			careerStats = "拯救人數 " + GameEngine.m_playerSystem.m_rescued.ToString ("N0") + "人";
			careerStats += "\n";
			careerStats += "累積賺取 $ " + GameEngine.m_playerSystem.m_money_earned.ToString ("N0");
		}

		// When no language branch matches, careerStats stays empty and the player fields are never
		// read.
		return careerStats;
	}

}
