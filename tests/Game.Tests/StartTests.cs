// The start: language prompt, preloading, level selection, and the language preference kept across starts.
using UnityEngine;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Command that presses the play button of the language screen. Most tests here send it to get
    /// past the prompt without picking a language.
    /// </summary>
    const string PLAY = "click GameInitLanguageButtonEvents.OnClickButtonPlay";

    [Fact]
    public void firstStartShowsLanguagePromptThenPreloadsToLevelSelection()
    {
        // A new session starts the game from scratch. After 5 frames it is still in game init and
        // shows the language window.
        Session s = new Session();
        s.run("frames 5");
        Assert.Contains("m_stateGameInit", s.run("state"));
        Assert.Contains("[GameInitLanguageGUI", s.run("screen"));

        // Picking English and then play, followed by 400 frames, lets preloading finish. Both the
        // game machine and the world-level machine then report level selection, and the world
        // title is in English.
        s.run("click GameInitLanguageButtonEvents.OnClickEnglish", PLAY, "frames 400");
        string state = s.run("state");
        Assert.Contains("game: m_stateLevelSelection", state);
        Assert.Contains("worldlevel: m_stateLevelSelection", state);
        Assert.Contains("text WorldTitle: Country Road", s.run("screen"));
    }

    [Fact]
    public void languagePromptComesBackUntilAnsweredTwice()
    {
        Session s = new Session();
        // First start: play is pressed without picking a language. The restart shows that one
        // answer is not enough, because the prompt state comes back.
        s.run("frames 5", PLAY, "frames 5");
        s.restart();
        s.run("frames 5");
        Assert.Contains("m_stateGameInit", s.run("state"));
        // Second answer. After this, the third start skips the prompt and goes straight to
        // preloading.
        s.run(PLAY, "frames 5");
        s.restart();
        s.run("frames 5");
        Assert.Contains("m_statePreloading", s.run("state"));
    }

    [Fact]
    public void chineseTraditionalIsShownAndKeptForTheNextStart()
    {
        Session s = new Session();
        // Traditional Chinese is picked. The title text is still on screen, but the English world
        // name is not.
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickChineseTraditional", PLAY, "frames 400");
        string chinese = s.run("screen");
        Assert.DoesNotContain("Country Road", chinese);
        Assert.Contains("text WorldTitle:", chinese);

        s.restart();
        s.run("frames 5", PLAY, "frames 400");
        // After the restart, play is pressed with no language chosen. The whole screen dump still
        // matches the Chinese one, so the saved language is read back and applied.
        Assert.Equal(chinese, s.run("screen"));
        Assert.Equal(LanguageSystem.LANGUAGE_CHINESE_TRADITIONAL, GameEngine.m_languageSystem.m_currentLanguage);
    }

    [Fact]
    public void changeStateRunsExitOfTheOldStateBeforeEntryOfTheNew()
    {
        // The order string records the callbacks as they fire. Only the old state's exit and the
        // new state's entry are set, so any other order would give a different string.
        string order = string.Empty;
        State a = new State(), b = new State();
        a.m_lpfnExit = buffer => order += "exitA ";
        b.m_lpfnEntry = buffer => order += "entryB ";
        StateMachine machine = new StateMachine();
        machine.m_currentState = a;
        machine.changeState(b);
        Assert.Equal("exitA entryB ", order);
        // changeState also keeps the state it left in m_prevState.
        Assert.Same(a, machine.m_prevState);
    }

    [Fact]
    public void moneyAndEffectsSurviveARestart()
    {
        Session s = new Session();
        s.run("frames 5", PLAY, "frames 400");
        // Coins and the water effect are saved by two separate calls. The restart then shows that
        // each value is read back.
        GameEngine.m_playerSystem.addMoney(1234);
        GameEngine.saveLocalData_CoinsOnly();
        GameEngine.m_system_water_effect = false;
        GameEngine.saveLocalData_WaterEffect();
        s.restart();
        s.run("frames 5", PLAY, "frames 400");
        Assert.Contains("money: 1234", s.run("state"));
        Assert.False(GameEngine.m_system_water_effect);
    }
}
