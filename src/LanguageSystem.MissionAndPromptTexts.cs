/*
 * Builds the on-screen text for mission results, save and load prompts, rewards, loading screens
 * and world names, in whichever language m_currentLanguage matches among five language constants.
 * Every method starts from String.Empty and fills it only in the branch whose constant equals
 * m_currentLanguage, so an unmatched language gives an empty string, or only the appended parts in
 * the few methods that append after the language check. Parts meant to stand out go through
 * getHighlightedText before being joined to plain text. getItemDemoText also adds an object name
 * from getObjectNameByType. getMissionCompletedText picks one of eight praise lines at random and
 * then lets world 2 replace that pick for levels 0 to 3. Nothing here writes shared state; the
 * methods only read m_currentLanguage, so they can be called in any order.
 */
using UnityEngine;
using System;

public partial class LanguageSystem{


	/// <summary>
	/// Title shown when a mission ends. When m_currentLanguage matches none of the five constants,
	/// the caller receives an empty string rather than a fallback language.
	/// </summary>
	public string getMissionCompletedTitleText()
	{
		// The empty default is what is returned when no language branch below assigns text.
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Hero Saved World!";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "英雄拯救了地球！";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "英雄拯救了地球！";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "英雄は世界を救った！";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Pahlawan Menyelamatkan Dunia!";
		}
		
		return text;
	}

	/// <summary>
	/// Joins a language-specific lead-in with the highlighted name of the object whose type is
	/// itemType. For example, with English selected, the result is "Let's learn to use " followed
	/// by getHighlightedText(getObjectNameByType(itemType)).
	/// </summary>
	public string getItemDemoText(int itemType)
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Let's learn to use ";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "来看看怎么使用";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "來看看怎麼使用";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			// The Japanese and Malay lead-ins end with a dash and a space, so the appended name
			// reads as following a separator rather than running into the sentence.
			text = "それを使って仕方を学ぶ -　";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Mari mempelajari cara untuk menggunakan - ";
		}
		
		// This line sits outside the language checks, so the name is appended even when no
		// language matched; in that case the result is just the highlighted name. The Chinese
		// lead-ins have no trailing space because the name follows directly with no word gap.
		text += getHighlightedText(getObjectNameByType (itemType));
		
		return text;
	}

	/// <summary>
	/// Message for a save attempted with nothing to store. Each branch has a headline, a blank line
	/// and a parenthesised note saying the file was not saved.
	/// </summary>
	public string getNoObjectToSaveText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "No Object to Save.";
			// Two consecutive "\n" appends leave one empty line between the headline and the note.
			// For example, the English result is "No Object to Save.\n\n( File Not Saved )".
			text += "\n";
			text += "\n";
			text += "( File Not Saved )";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "没有创作可储存";
			text += "\n";
			text += "\n";
			text += "（储存失败）";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "没有创作可储存";
			text += "\n";
			text += "\n";
			text += "（储存失败）";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "非アイテム。";
			text += "\n";
			text += "\n";
			text += "(失敗ファイル保存された)";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Tiada Barang untuk Disimpan.";
			text += "\n";
			text += "\n";
			text += "(Simpanan Gagal)";
		}
		
		return text;
	}

	/// <summary>
	/// Warning that there is too little space to load objects. The English and Malay headlines are
	/// broken over two lines before the blank line, while the Chinese and Japanese headlines stay
	/// on one line. The English result is "Not enough space\nto load objects.\n\n( Require larger
	/// space )".
	/// </summary>
	public string getNotEnoughSpaceToLoadText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Not enough space";
			text += "\n";
			text += "to load objects.";
			text += "\n";
			text += "\n";
			text += "( Require larger space )";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){

			text = "没有足够空间载入创作";
			text += "\n";
			text += "\n";
			text += "（ 需要更大创作空间 ）";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "沒有足夠空間載入創作";
			text += "\n";
			text += "\n";
			text += "（ 需要更大創作空間 ）";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "作成するのに事足りるスペースはない。";
			text += "\n";
			text += "\n";
			text += "(大きいスペース必要)";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Ruang yang tidak cukup";
			text += "\n";
			text += "untuk memuatkan barang.";
			text += "\n";
			text += "\n";
			text += "(Memerlukan ruang yang lebih besar)";
		}
		
		return text;
	}

	/// <summary>
	/// Question text for confirming that an existing save file will be replaced.
	/// </summary>
	public string getOverwriteFileText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Overwrite File?";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "确定覆盖储存档案吗？";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "確定覆蓋儲存檔案嗎？";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "ファイルを上書き保存しますか？";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Overwrite fail?";
		}
		
		return text;
	}

	/// <summary>
	/// Status label shown while data is being saved. It is a single line with no newline in any
	/// language.
	/// </summary>
	public string getSavingDataText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Saving Data";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "储存档案中";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "儲存檔案中";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "セーブ";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Penyimpanan Data";
		}
		
		return text;
	}

	/// <summary>
	/// Confirmation shown once a save has finished.
	/// </summary>
	public string getFileSavedText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "File Saved!";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "储存完成！";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "儲存完成！";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "ファイルを保存しました！";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Fail disimpan!";
		}
		
		return text;
	}

	/// <summary>
	/// Question text for confirming that the game should close.
	/// </summary>
	public string getQuitPromptText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Quit Game?";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "退出游戏？";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "退出遊戲？";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "ゲームを終了していいですか？";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Keluar dari permainan?";
		}
		
		return text;
	}

	/// <summary>
	/// Question text for confirming the removal of every object at once.
	/// </summary>
	public string getThrashPromptText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Destroy All Objects?";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "确认摧毁所有零件？";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "確認摧毀所有零件？";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "すべてのオブジェクトを削除しますか？";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Memusnahkan Semua Objek?";
		}
		
		return text;
	}

	/// <summary>
	/// One-word label for the controller select action.
	/// </summary>
	public string getControllerSelectText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Select";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "选择";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "選擇";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "選択";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Dipilih";
		}
		
		return text;
	}

	/// <summary>
	/// Message for finishing every level. It has a plain first line and a highlighted line
	/// announcing the unlocked world. Only the second line is passed to getHighlightedText, so any
	/// markup it adds wraps that line alone.
	/// </summary>
	public string getCompletedAllMissionsText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Congrats for Completing All levels!";
			text += "\n";
			text += getHighlightedText("New world is now unlocked!");
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "恭喜你完成所有任务！";
			// The Chinese branches join the two lines with "\n\n", which leaves a blank line
			// between them. The English, Japanese and Malay branches use a single "\n", so the two
			// lines touch.
			text += "\n\n";
			text += getHighlightedText("并成功解锁了下个世界！");
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "恭喜你完成了所有的任務！";
			text += "\n\n";
			text += getHighlightedText("並成功解鎖了下個世界！");
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "おめでとうございます！すべてのミッション完成！";
			text += "\n";
			text += getHighlightedText("次の世界が解放されました！");
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Tahniah kerana telah menyelesaikan semua level!";
			text += "\n";
			text += getHighlightedText("World New sekarang dibuka!");
		}
		
		return text;
	}

	/// <summary>
	/// Instruction text asking the player to choose one reward.
	/// </summary>
	public string getPickRewardText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Please pick one Reward!";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "请选择一份奖励！";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "請選擇一份獎勵！";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "ひとつ選んでください!";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Sila Pilih Satu Ganjaran!";
		}
		
		return text;
	}

	/// <summary>
	/// Text shown after a reward has been chosen.
	/// </summary>
	public string getRewardPickedText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Such a Brilliant Choice!";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "真是聪明的选择！";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "真是聰明的選擇！";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "なんて輝かしい選択だ！";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Pilihan Yang Bersinar!";
		}
		
		return text;
	}

	/// <summary>
	/// Loading-screen line picked by index. Only indexes 0, 1, 2 and 3 have text; any other value,
	/// including a negative one, matches no branch and returns an empty string. The language is
	/// checked inside each index branch, so both the index and the language must match for the
	/// result to be non-empty.
	/// </summary>
	public string getPreloadingText(int index)
	{
		string text = String.Empty;
		
		// Index 0 selects the first loading message. Indexes 1 to 3 follow the same language
		// pattern with different wording.
		if (index == 0){
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Creating World ..";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "创建世界中 ..";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "創建世界中 ..";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "世界を作成する..";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Mencipta Dunia..";
			}
		}
		else if (index == 1){
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Finding Survivors ..";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "正在寻找遇难者 ..";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "正在尋找遇難者 ..";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "生存者を探す..";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Mencari Pelamat..";
			}
		}
		else if (index == 2){
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Not Enough Life Jackets ..!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "救生圈好像不够 .. 怎办？";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "救生圈好像不夠 .. 怎辦？";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "十分な救命ジャケット";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Tidak Cukup Jaket Penyelamat..!";
			}
		}
		else if (index == 3){
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Help .. Help !!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "谁来救救我们啊！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "誰來救救我們啊！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "誰か助けて!!";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Tolong...Tolong!!";
			}
		}
		
		
		return text;
	}

	/// <summary>
	/// Encouragement shown after a demonstration, inviting the player to try the item themselves.
	/// </summary>
	public string getTryDemoText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "You can try it now!";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "你试试看吧！";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "你試試看吧！";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "今それを試してみることができます！";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Anda boleh mencubanya sekarang!";
		}
		
		return text;
	}

	/// <summary>
	/// Short label for the map editor shortcut. The two words are stacked on separate lines with
	/// "\n" in every language.
	/// </summary>
	public string getMapEditorShortcutText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Map";
			text += "\n";
			text += "Editor";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "地图";
			text += "\n";
			text += "编辑器";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "地圖";
			text += "\n";
			text += "編輯器";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "地図";
			text += "\n";
			text += "エディタ";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Map";
			text += "\n";
			text += "Editor";
		}
		
		return text;
	}

	/// <summary>
	/// Praise line for a finished mission. A random pick chooses one of eight messages; world and
	/// level are consulted only afterwards, and only world 2 uses them to replace the pick. For any
	/// other world, the text depends only on the random index and the language.
	/// </summary>
	public string getMissionCompletedText(int world, int level)
	{
		string text = String.Empty;
		// With int arguments, UnityEngine.Random.Range excludes the upper bound, so index is 0 to
		// 7, one value for each of the eight branches below. For example, Range(0, 8) can return 7
		// but never 8. Adding a ninth message needs the bound raised to 9, or the new branch is
		// never reached.
		int index = UnityEngine.Random.Range (0, 8);
		
		// Each index branch sets text per language in the same order as the other methods. A
		// branch that does not match the current language leaves text empty.
		if (index == 0){
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Good Job! Mission Completed!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "好极了，任务成功！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "好極了，任務成功！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "すごいね、任務成功！";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Kerja yang baik! Tugas Selesai!";
			}
		}
		else if (index == 1){
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Mission Accomplished!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "出色的完成了任务！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "出色的完成了任務！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "任務達成！";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Tugas Yang Berjaya!";
			}
		}
		else if (index == 2){
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Impossible without You! Thank You!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "没有你简直不可能完成任务！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "沒有你簡直不可能完成任務！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "ああ、あなたがいないと不可能、ありがとうございます！";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Tidak mungkin tanpa Anda! Terima Kasih!";
			}
		}
		else if (index == 3){
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "I can't believe you made it!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "我不敢相信你竟然完成了任务！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "我不敢相信你竟然完成了任務！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "あなたがなしとげたことが信じられません！";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Saya tidak dapat percaya anda berjaya!";
			}
		}
		else if (index == 4){
			
			// Here the highlighted word sits in the middle of the sentence. The text before and
			// after it is appended around the getHighlightedText result, so only that word carries
			// the highlight.
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "You must be the ";
				text += getHighlightedText ("Hero");
				text += " we'd been waiting for!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "原来你就是我们等待的";
				text += getHighlightedText ("大英雄！");
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "原來你就是我們等待的";
				text += getHighlightedText ("大英雄！");
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				// The Japanese line for this index is plain, with no highlighted part.
				text = "私たちが待っていたヒーローに違いありません";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Anda mesti ";
				text += getHighlightedText ("Wira");
				text += " yang kita telah menunggu!";
			}
		}
		else if (index == 5){
			
			// The English and Japanese lines add text after the highlighted word. The Chinese
			// lines end on the highlighted word.
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "You are a SUPER ";
				text += getHighlightedText ("Genius!");
				text += " Unbelievable!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){

				text = "你的能力是上天赐予的，";
				text += getHighlightedText ("天才！");
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "你的能力是上天賜予的，";
				text += getHighlightedText ("天才！");
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "あなたは超々";
				text += getHighlightedText ("天才！");
				text += "信じられません！";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Anda ";
				text += getHighlightedText ("Genius!");
				text += "Tidak dapat dipercayai!";
			}
		}
		else if (index == 6){
			
			// These messages put a "\n" after the highlighted word, so the cheer appears on a
			// second line.
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "You must be an ";
				text += getHighlightedText ("Angel!?");
				text += "\n";
				text += "HoooooRRRRrrraaaayy!!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){

				text = "其实您是一位";
				text += getHighlightedText ("天使");
				text += "，对吧？！";
				text += "\n";
				text += "太太太太感动了！！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "其實您是一位";
				text += getHighlightedText ("天使");
				text += "，對吧？！";
				text += "\n";
				text += "太太太太感動了！！";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "あなたは";
				text += getHighlightedText ("天使");
				text += "でなければならない!?";
				text += "\n";
				text += "ホーーッ！";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Anda haruslah ";
				text += getHighlightedText ("Malaikat?!");
				text += "\n";
				text += "Beruntungnya kami!!";
			}
		}
		else if (index == 7){
			
			// In the Japanese line, two separate parts are highlighted with plain text between
			// them. Each getHighlightedText call wraps only its own fragment.
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Very ";
				text += getHighlightedText ("satisfied");
				text += " with";
				text += "\n";
				text += "your performance!";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "我对您这次的表现";
				text += "\n";
				text += getHighlightedText ("非常满意!");
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "我對您這次的表現";
				text += "\n";
				text += getHighlightedText ("非常滿意!");
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "あなたの";
				text += getHighlightedText ("性能");
				text += "に非常に";
				text += "\n";
				text += getHighlightedText ("満足しています！");
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Sungguh gembira dengan ";
				text += getHighlightedText ("persembahan");
				text += "\n";
				text += "anda!";
			}
		}
		
		
		
		// World 2 overrides the random choice with a fixed message for levels 0 to 3. The random
		// call above still runs, but its result is thrown away for those levels. Any other level
		// in world 2 keeps the random line. For example, world 2, level 1, in English gives the
		// fixed thank-you sentence with " My Hero!" highlighted, whatever index was drawn.
		if (world == 2){
			
			// Level 0 reuses exactly the wording of random index 4, so both sets of strings need
			// changing together to stay alike.
			if (level == 0){
				
				if (m_currentLanguage == LANGUAGE_ENGLISH){
					
					text = "You must be the ";
					text += getHighlightedText ("Hero");
					text += " we'd been waiting for!";
				}
				else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
					
					text = "原来你就是我们等待的";
					text += getHighlightedText ("大英雄！");
				}
				else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
					
					text = "原來你就是我們等待的";
					text += getHighlightedText ("大英雄！");
				}
				else if (m_currentLanguage == LANGUAGE_JAPANESE){
					
					text = "私たちが待っていたヒーローに違いありません";
				}
				else if (m_currentLanguage == LANGUAGE_MALAY){
					
					text = "Anda mesti ";
					text += getHighlightedText ("Wira");
					text += " yang kita telah menunggu!";
				}
			}
			else if (level == 1){
				
				// In English and Malay, the highlighted fragment begins with a space. That space
				// belongs to the highlighted part instead of the plain sentence before it.
				if (m_currentLanguage == LANGUAGE_ENGLISH){
					
					text = "Thank you for saving George!";
					text += getHighlightedText (" My Hero!");
				}
				else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
					
					text = "感谢你救了乔治一命！";
					text += getHighlightedText ("大英雄！");
				}
				else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
					
					text = "感謝你救了喬治一命！";
					text += getHighlightedText ("大英雄！");
				}
				else if (m_currentLanguage == LANGUAGE_JAPANESE){
					
					text = "ジョージを保存してくれてありがとう";
					text += getHighlightedText ("私のヒーロー！");
				}
				else if (m_currentLanguage == LANGUAGE_MALAY){
					
					text = "Terima kasih kerana telah menyelamatkan George!";
					text += getHighlightedText (" My Hero!");
				}
			}
			else if (level == 2){
				
				// Level 2 uses its own English and Malay wording. The Chinese and Japanese
				// branches repeat the text of random index 5.
				if (m_currentLanguage == LANGUAGE_ENGLISH){
					
					text = "Super TRUE ";
					text += getHighlightedText ("Talent!");
					text += "\n";
					text += "Unbelievable!";
				}
				else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){

					text = "你的能力是上天赐予的，";
					text += getHighlightedText ("天才！");
				}
				else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
					
					text = "你的能力是上天賜予的，";
					text += getHighlightedText ("天才！");
				}
				else if (m_currentLanguage == LANGUAGE_JAPANESE){
					
					text = "あなたは超々";
					text += getHighlightedText ("天才！");
					text += "信じられません！";
				}
				else if (m_currentLanguage == LANGUAGE_MALAY){
					
					text = "Super BENAR ";
					text += getHighlightedText ("Bakat!");
					text += "\n";
					text += "Luar biasa!";
				}
			}
			else if (level == 3){
				
				// Level 3 repeats the index 6 messages, except that the Malay line opens with
				// different wording.
				if (m_currentLanguage == LANGUAGE_ENGLISH){
					
					text = "You must be an ";
					text += getHighlightedText ("Angel!?");
					text += "\n";
					text += "HoooooRRRRrrraaaayy!!";
				}
				else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
					
					text = "其实您是一位";
					text += getHighlightedText ("天使");
					text += "，对吧？！";
					text += "\n";
					text += "太太太太感动了！！";
				}
				else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
					
					text = "其實您是一位";
					text += getHighlightedText ("天使");
					text += "，對吧？！";
					text += "\n";
					text += "太太太太感動了！！";
				}
				else if (m_currentLanguage == LANGUAGE_JAPANESE){
					
					text = "あなたは";
					text += getHighlightedText ("天使");
					text += "でなければならない!?";
					text += "\n";
					text += "ホーーッ！";
				}
				else if (m_currentLanguage == LANGUAGE_MALAY){
					
					text = "Anda berkemungkinan ";
					text += getHighlightedText ("Malaikat?!");
					text += "\n";
					text += "Beruntungnya kami!!";
				}
			}
		}
		// The result can still be empty if the drawn index produced nothing for an unmatched
		// language and world 2 made no replacement.
		return text;
	}

	/// <summary>
	/// Short tag marking a prize as costing nothing.
	/// </summary>
	public string getFreePrizeText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "FREE";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "免费";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "免費";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "フリー";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "PERCUMA";
		}
		
		return text;
	}

	/// <summary>
	/// Title for the lucky draw screen.
	/// </summary>
	public string getLuckyDrawTitleText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Treasure Chest";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "宝物箱";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "寶物箱";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "宝箱";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Peti Khazanah";
		}
		
		return text;
	}

	/// <summary>
	/// Lucky draw result, shown as a greeting, a blank line and a new-item notice, laid out by two
	/// "\n" appends as in the save messages.
	/// </summary>
	public string getLuckyDrawNewItemText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Congrats!";
			text += "\n";
			text += "\n";
			text += "New Item!";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "恭喜！";
			text += "\n";
			text += "\n";
			text += "新道具！";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "恭喜！";
			text += "\n";
			text += "\n";
			text += "新道具！";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "おめでとうございます！";
			text += "\n";
			text += "\n";
			text += "新アイテム！";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Tahniah!";
			text += "\n";
			text += "\n";
			text += "Barang Baru!";
		}
		
		return text;
	}

	/// <summary>
	/// Purchase label for an island. Every branch ends with "\n\n", so any text joined after it
	/// starts two lines below the words.
	/// </summary>
	public string getUnlockText()
	{
		string text = String.Empty;
		
		if (m_currentLanguage == LANGUAGE_ENGLISH){
			
			text = "Buy Island";
			text += "\n\n";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
			
			text = "购买小岛";
			text += "\n\n";
		}
		else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
			
			text = "購買小島";
			text += "\n\n";
		}
		else if (m_currentLanguage == LANGUAGE_JAPANESE){
			
			text = "アイランドを購入";
			text += "\n\n";
		}
		else if (m_currentLanguage == LANGUAGE_MALAY){
			
			text = "Beli Pulau";
			text += "\n\n";
		}
		
		return text;
	}

	/// <summary>
	/// Display name for a world number. Only worlds 1 to 10 have names. World 0, negative numbers
	/// and anything above 10 fall through the switch and return an empty string.
	/// </summary>
	public string getWorldNameText(int world)
	{
		string text = String.Empty;
		
		switch (world)
		{
		// World 0 deliberately breaks without assigning, so it returns the empty default in every
		// language.
		case 0:
			break;
		// World 1 is named after the map editor. The label matches the wording of
		// getMapEditorShortcutText but is kept on one line.
		case 1:
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Map Editor";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "地图编辑器！";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "地圖編輯器";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "マップエディタ";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Penyunting Peta";
			}
			break;
		// World 2 is the same world number that gets fixed per-level lines in
		// getMissionCompletedText.
		case 2:
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Country Road";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "乡村小路";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "鄉村小路";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "田舎道";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Lebuh raya Negara";
			}
			break;
		case 3:
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "The Accident";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "车祸";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "車禍";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "事故";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Kecelakaan";
			}
			break;
		case 4:
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "City Trip";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "城市之旅";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "城市之旅";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "都市旅行";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Perjalanan Bandar";
			}
			break;
		case 5:
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Earthquake";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "地震";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "地震";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "地震";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Gempa bumi";
			}
			break;
		case 6:
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Busy Harbor";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "繁忙港口";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "繁忙港口";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "暇な港";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Pelabuhan Sibuk";
			}
			break;
		case 7:
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "White Clouds";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "蓝天白云";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "藍天白雲";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "白い雲";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Awan Putih";
			}
			break;
		case 8:
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Big Blue Whale";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "大蓝鲸";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "大藍鯨";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "大青海";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Ikan Paus Biru Besar";
			}
			break;
		case 9:
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Theme Park";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "游乐园";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "遊樂園";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "テーマパーク";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Taman Tema";
			}
			break;
		case 10:
			
			if (m_currentLanguage == LANGUAGE_ENGLISH){
				
				text = "Sky Park";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_SIMPLIFIED){
				
				text = "又去游乐园";
			}
			else if (m_currentLanguage == LANGUAGE_CHINESE_TRADITIONAL){
				
				text = "又去遊樂園";
			}
			else if (m_currentLanguage == LANGUAGE_JAPANESE){
				
				text = "スカイパーク";
			}
			else if (m_currentLanguage == LANGUAGE_MALAY){
				
				text = "Taman Langit";
			}
			break;
		}
		
		// No default case exists in the switch, so an unlisted world returns the empty string set
		// at the start.
		return text;
	}
}
