// Achievements and Google Play, GIF recording, the saving reminder, the mission's screenshot, the animated
// GIF drawer and the FPS display, with the achievement thresholds they rest on.
using System.IO;
using Moments;
using UnityEngine;
using Xunit;

public class ServicesTests
{
    /// <summary>
    /// Looks up the Recorder on the main camera at each call, so it always belongs to the game that
    /// the latest Session started.
    /// </summary>
    static Recorder recorder() { return GameEngine.m_CameraMain.GetComponent<Recorder>(); }

    // runs the simulation of the first level and records it until the GIF is saved: the saved file's path
    static string recordGif(Session s)
    {
        // Starts the simulation and presses the recorder button five frames later. The 60 frames
        // that follow give the recorder time to put up its countdown text, which the next line
        // checks.
        s.run("click MenuButtonEvent.OnClickRunSimulation", "frames 5", "click MenuButtonEvent.OnClickRecorder", "frames 60");
        Assert.Contains("text Frame_Recorder: Recording End in ", s.run("screen"));
        // The 600 frames let the recording run out. The loop then allows at most 120 more single
        // frames for the recorder to report paused, so it can never wait forever; the file path is
        // read whether or not that happened.
        s.run("frames 600");
        for (int i = 0; i < 120 && !GameEngine.m_recorder.isPaused(); i++) s.run("frames 1");
        return recorder().m_workerThread.m_FilePath;
    }

    [Fact]
    public void rescuedPeopleAndEarnedCoinsUnlockAchievementsShownAndSaved()
    {
        Session s = ShopTests.startInDesignMode();
        // Four rescues stay below the lowest rescue threshold of 5 (see m_criteria_rescued in the
        // threshold test), so nothing unlocks and no notification appears.
        for (int i = 0; i < 4; i++) GameEngine.m_playerSystem.addRescued();
        Assert.False(AchievementSystem.isUnlocked(AchievementSystem.ACHIEVEMENT_BRAVE_CITIZEN));
        Assert.DoesNotContain("AchievementNotification", s.run("screen"));

        // The fifth rescue reaches 5 and unlocks the achievement straight away; its notification
        // is already in the next screen dump with no frames run.
        GameEngine.m_playerSystem.addRescued();
        Assert.True(AchievementSystem.isUnlocked(AchievementSystem.ACHIEVEMENT_BRAVE_CITIZEN));
        Assert.Contains("Brave Citizen</color> unlocked.", s.run("screen"));

        // a level's coins: 100 earned
        GameEngine.m_playerSystem.addMoney(100);
        // 100 coins is exactly the lowest earning threshold in m_criteria_earned, so this one call
        // unlocks the achievement.
        Assert.True(AchievementSystem.isUnlocked(AchievementSystem.ACHIEVEMENT_LITTLE_TOWNIE));
        Assert.Contains("Little Townie</color> unlocked. / Earned 100 coins.", s.run("screen"));
        // The notification is expected to be gone after 200 frames.
        s.run("frames 200");
        Assert.DoesNotContain("unlocked.", s.run("screen"));

        // A restart keeps the data folder, so these checks read the unlocks back from saved data,
        // while the never-earned third achievement must still be locked.
        s.restart();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        Assert.True(AchievementSystem.isUnlocked(AchievementSystem.ACHIEVEMENT_BRAVE_CITIZEN));
        Assert.True(AchievementSystem.isUnlocked(AchievementSystem.ACHIEVEMENT_LITTLE_TOWNIE));
        Assert.False(AchievementSystem.isUnlocked(AchievementSystem.ACHIEVEMENT_BOYS_BRIGADE));

        // The achievement screen lists only unlocked achievements, so Boy Brigade is absent. The
        // career totals come from this test's five addRescued calls and its single addMoney(100).
        s.run("click LevelSelectionButtonEvents.OnClickAchievement", "frames 5");
        Assert.Contains("game: m_stateShowAchievements", s.run("state"));
        string screen = s.run("screen");
        Assert.Contains("text Title: Achievements", screen);
        Assert.Contains("Brave Citizen</color> unlocked.", screen);
        Assert.DoesNotContain("Boy Brigade", screen);
        Assert.Contains("text CareerStats: Career Rescued 5 people / Earned Coins $ 100", screen);

        // its return goes back to the level selection, whose islands answer
        s.run("click AchievementButtonEvents.OnClickReturn", "frames 5");
        Assert.Contains("game: m_stateLevelSelection", s.run("state"));
        Assert.DoesNotContain("AchievementGUI", s.run("screen"));
        // Converts the first island collider's world position to screen coordinates. The invariant
        // culture keeps the touch coordinates free of a locale's decimal comma.
        Vector3 island = GameEngine.m_CameraMain.WorldToScreenPoint(GameEngine.m_worldLevelSystem.m_islandObjects[0].transform.FindChild("WorldLevelCollider").position);
        s.run("touch " + island.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + island.y.ToString(System.Globalization.CultureInfo.InvariantCulture), "frames 1");
        Assert.Contains("game: m_stateLevelInstruction", s.run("state"));
    }

    [Fact]
    public void leaderboardAndAchievementsReachGooglePlayOnlyWhenSignedIn()
    {
        // Social keeps static counters and collections across tests. The current shown count is
        // noted and the reported collections are emptied so that the comparisons below only see
        // this test's calls.
        int shown = Social.m_leaderboardUIShown;
        Social.m_reportedProgress.Clear();
        Social.m_reportedScores.Clear();
        Session s = ShopTests.startInDesignMode();
        // Signed out by default, so five rescues and the leaderboard click report nothing and show
        // no leaderboard UI.
        Assert.False(Social.localUser.authenticated);
        for (int i = 0; i < 5; i++) GameEngine.m_playerSystem.addRescued();
        s.run("click MenuButtonEvent.OnClickExit", "click PromptQuitButtonEvents.OnClickYes", "frames 10", "click LevelSelectionButtonEvents.OnClickLeaderBoard");
        Assert.Equal(shown, Social.m_leaderboardUIShown);
        Assert.Empty(Social.m_reportedProgress);
        Assert.Empty(Social.m_reportedScores);

        // The static flag is set before the new session starts, so that session is already
        // authenticated. The finally block clears the flag even when an assertion fails, so later
        // tests start signed out.
        Social.testSignInSucceeds = true;
        try
        {
            s = ShopTests.startInDesignMode();
            Assert.True(Social.localUser.authenticated);
            for (int i = 0; i < 5; i++) GameEngine.m_playerSystem.addRescued();
            // The fifth rescue reports full progress, 100.0, for this achievement id.
            Assert.Equal(100.0, Social.m_reportedProgress["ACHIEVEMENT_ID_PLACEHOLDER_1001"]);
            s.run("click MenuButtonEvent.OnClickExit", "click PromptQuitButtonEvents.OnClickYes", "frames 10", "click LevelSelectionButtonEvents.OnClickLeaderBoard");
            // Opening the leaderboard while signed in reports the five rescues as the score and
            // shows the UI exactly once more.
            Assert.Equal(5L, Social.m_reportedScores["LEADERBOARD_ID_PLACEHOLDER"]);
            Assert.Equal(shown + 1, Social.m_leaderboardUIShown);
        }
        finally
        {
            Social.testSignInSucceeds = false;
        }
    }

    [Fact]
    public void achievementThresholdsUnlockOneLevelAtATimeInOrder()
    {
        // Fills the three threshold arrays, each with six ascending levels.
        AchievementSystem.setupAchievementCriteria();
        Assert.Equal(new[] { 5, 20, 50, 100, 250, 500 }, AchievementSystem.m_criteria_rescued);
        Assert.Equal(new[] { 100, 500, 1500, 3000, 5000, 10000 }, AchievementSystem.m_criteria_earned);
        Assert.Equal(new[] { 100, 2000, 5000, 10000, 100000, 1000000 }, AchievementSystem.m_criteria_flyheight);
        // The second argument acts as a level index: 5 gives the last rescue achievement, 0 the
        // first fly-height one, and 6, past the six levels, gives 0.
        Assert.Equal(AchievementSystem.ACHIEVEMENT_GENERAL, AchievementSystem.getAchievementTypes(AchievementSystem.CRITERIA_RESCUED, 5));
        Assert.Equal(AchievementSystem.ACHIEVEMENT_LITTLE_PILOT, AchievementSystem.getAchievementTypes(AchievementSystem.CRITERIA_FLYHEIGHT, 0));
        Assert.Equal(0, AchievementSystem.getAchievementTypes(AchievementSystem.CRITERIA_EARNED, 6));

        // 600 coins earned at once: one level unlocked per check, the lowest first
        ShopTests.startInDesignMode();
        // The total is assigned directly, so the unlocks come from the explicit checks below.
        GameEngine.m_playerSystem.m_money_earned = 600;
        // 600 is above both 100 and 500, yet each check unlocks only the lowest locked level. The
        // first check gives LITTLE_TOWNIE and the second BIG_TOWNIE; 1500 is above 600, so the
        // third check leaves RICH_KID locked.
        AchievementSystem.checkEarningAchievement();
        Assert.True(AchievementSystem.isUnlocked(AchievementSystem.ACHIEVEMENT_LITTLE_TOWNIE));
        Assert.False(AchievementSystem.isUnlocked(AchievementSystem.ACHIEVEMENT_BIG_TOWNIE));
        AchievementSystem.checkEarningAchievement();
        Assert.True(AchievementSystem.isUnlocked(AchievementSystem.ACHIEVEMENT_BIG_TOWNIE));
        AchievementSystem.checkEarningAchievement();
        Assert.False(AchievementSystem.isUnlocked(AchievementSystem.ACHIEVEMENT_RICH_KID));
        // An id that matches no achievement reads as locked rather than failing.
        Assert.False(AchievementSystem.isUnlocked(12345));
    }

    [Fact]
    public void recordingDuringTheSimulationSavesAGifFile()
    {
        Session s = ShopTests.startInDesignMode();
        // The finally block below deletes the recorded file even if an assertion fails.
        string file = recordGif(s);
        try
        {
            Assert.Contains("GIF saved to", s.run("screen"));
            Assert.EndsWith(".gif", file);
            Assert.True(File.Exists(file));
            // System.Drawing decodes the file on its own, apart from the game. This checks that
            // the file is a real GIF with 45 timed frames, 320 pixels wide.
            using (System.Drawing.Image gif = System.Drawing.Image.FromFile(file))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Gif, gif.RawFormat);
                Assert.Equal(45, gif.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time));
                Assert.Equal(320, gif.Width);
            }

            // The saved prompt's Yes closes it and leaves the simulation running.
            s.run("click PromptGIFSavedGUI(Clone):GIFRecorderButtonEvents.OnClickYes", "frames 5");
            Assert.DoesNotContain("GIF saved to", s.run("screen"));
            Assert.Contains("game: m_stateRunSimulation", s.run("state"));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void leavingTheSimulationWhileRecordingAsksAndAbortsTheRecording()
    {
        Session s = ShopTests.startInDesignMode();
        // Starts a recording the same way as recordGif, but interrupts it 60 frames in, long
        // before it would finish.
        s.run("click MenuButtonEvent.OnClickRunSimulation", "frames 5", "click MenuButtonEvent.OnClickRecorder", "frames 60");
        // Pausing while recording brings up the abort prompt instead of leaving the simulation,
        // and the game is paused meanwhile.
        s.run("click MenuButtonEvent.OnClickPauseSimulation", "frames 5");
        Assert.Contains("[PromptAbortGIFRecordingGUI(Clone)]", s.run("screen"));
        Assert.True(GameEngine.m_bGamePause);

        // No closes the prompt and lets both the recording and the simulation go on.
        s.run("click PromptAbortGIFRecordingGUI(Clone):PromptAbortGIFRecordingButtonEvents.OnClickNo", "frames 5");
        Assert.DoesNotContain("PromptAbortGIFRecordingGUI", s.run("screen"));
        Assert.True(GameEngine.m_recorder.isRecording());
        Assert.Contains("game: m_stateRunSimulation", s.run("state"));

        // Yes aborts the recording. The game returns to design mode, and the recorder is paused
        // with its captured frames discarded, so frameCount is 0.
        s.run("click MenuButtonEvent.OnClickPauseSimulation", "frames 5", "click PromptAbortGIFRecordingGUI(Clone):PromptAbortGIFRecordingButtonEvents.OnClickYes", "frames 5");
        Assert.Contains("game: m_stateDesignMode", s.run("state"));
        Assert.True(GameEngine.m_recorder.isPaused());
        Assert.Equal(0, recorder().frameCount);

        // the recorder's own button cancels a recording too
        s.run("click MenuButtonEvent.OnClickRunSimulation", "frames 5", "click MenuButtonEvent.OnClickRecorder", "frames 60", "click MenuButtonEvent.OnClickRecorder", "frames 700");
        Assert.True(GameEngine.m_recorder.isPaused());
        Assert.Null(recorder().m_workerThread);
    }

    [Fact]
    public void missionCompleteCapturesTheScreenAndTheSavingReminderAnswersYesOrNo()
    {
        Session s = ShopTests.startInDesignMode();
        Assert.False(GameEngine.m_screenshot_renderer.m_bCompletedScreenCaptured);
        // everybody brought to the rescue point: the level is completed and its result shows the screen's capture
        s.run("click MenuButtonEvent.OnClickRunSimulation", "frames 5");
        // The loop below reports a contact between the first remaining object and
        // Object_20000(Clone) until the list is empty, so each contact has to remove that object
        // from m_currentObjects.
        LevelSystem level = GameEngine.m_worldLevelSystem.m_worldLevels[GameEngine.m_worldLevelSystem.m_currentWorld];
        while (level.m_currentObjects.Count > 0) s.run("contact " + level.m_currentObjects[0].name + " Object_20000(Clone)");
        s.run("frames 300");
        Assert.Contains("game: m_stateLevelCompletedShowResult", s.run("state"));
        // The completion capture is taken at full screen size.
        Assert.True(GameEngine.m_screenshot_renderer.m_bCompletedScreenCaptured);
        Assert.Equal(Screen.width, GameEngine.m_screenshot_renderer.m_texture.width);
        Assert.Equal(Screen.height, GameEngine.m_screenshot_renderer.m_texture.height);

        // a changed creation at the end of the first levels of Country Road: no reminder
        GameEngine.m_savingReminderSystem.notifyChanges();
        // Pending changes followed by re-entering the result state on this first level do not
        // require saving.
        GameEngine.m_stateMachine.changeState(GameEngine.m_stateLevelCompletedShowResult);
        Assert.False(GameEngine.m_savingReminderSystem.checkChangesSavingRequired());

        // at the end of a later level the reminder asks to save it
        GameEngine.m_worldLevelSystem.setLevel(4);
        // After setLevel(4), the same two steps require saving, and the reminder state takes over
        // within five frames.
        GameEngine.m_savingReminderSystem.notifyChanges();
        GameEngine.m_stateMachine.changeState(GameEngine.m_stateLevelCompletedShowResult);
        s.run("frames 5");
        Assert.Contains("game: m_stateSavingReminder", s.run("state"));
        Assert.Contains("[SavingReminderGUI(Clone)]", s.run("screen"));

        // No goes back to the result screen and clears the pending changes, so a later check no
        // longer asks to save.
        s.run("click SavingReminderGUI(Clone):SavingReminderButtonEvents.OnClickNo", "frames 5");
        Assert.Contains("game: m_stateLevelCompletedShowResult", s.run("state"));
        Assert.DoesNotContain("SavingReminderGUI", s.run("screen"));
        Assert.Contains("[MissionCompleteGUI]", s.run("screen"));
        Assert.False(GameEngine.m_savingReminderSystem.checkChangesSavingRequired());

        // With changes pending again, Yes hands control to the designer's state machine in its
        // custom-creation save state.
        GameEngine.m_savingReminderSystem.notifyChanges();
        GameEngine.m_stateMachine.changeState(GameEngine.m_stateLevelCompletedShowResult);
        s.run("frames 5", "click SavingReminderGUI(Clone):SavingReminderButtonEvents.OnClickYes", "frames 5");
        Assert.Same(GameEngine.m_designerSystem.m_stateCustomCreationSave, GameEngine.m_designerSystem.m_stateMachine.m_currentState);
        Assert.DoesNotContain("SavingReminderGUI", s.run("screen"));
    }

    // an AnimatedGIFDrawer that loads the file as it wakes: the textures it made
    static System.Collections.Generic.List<Texture2D> loadGifFrames(string file)
    {
        // The holder starts inactive so that AddComponent does not wake the drawer before
        // loadingGifPath is set. Activating the holder afterwards runs Unity's Awake with the path
        // in place.
        GameObject holder = new GameObject("LoadingGif");
        holder.SetActive(false);
        AnimatedGIFDrawer drawer = holder.AddComponent<AnimatedGIFDrawer>();
        drawer.loadingGifPath = file;
        holder.SetActive(true);
        // gifFrames is private, so it is read by reflection; the caller gets the drawer's list
        // object itself.
        return (System.Collections.Generic.List<Texture2D>)typeof(AnimatedGIFDrawer)
            .GetField("gifFrames", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(drawer);
    }

    [Fact]
    public void animatedGifDrawerLoadsEveryFrameOfARecordedGif()
    {
        Session s = ShopTests.startInDesignMode();
        string file = recordGif(s);
        try
        {
            System.Collections.Generic.List<Texture2D> frames = loadGifFrames(file);
            // Two frames pass before the count is read. The 45 frames and the 320-pixel width
            // match what System.Drawing found in the recording test.
            s.run("frames 2");
            Assert.Equal(45, frames.Count);
            Assert.Equal(320, frames[0].width);
            Assert.Equal(Color.black, frames[0].GetPixel(0, 0));

            // a GIF's top left pixel is the texture's top left: a texture's rows count from its bottom
            using (System.Drawing.Bitmap marked = new System.Drawing.Bitmap(2, 2))
            {
                // Overwrites the recorded file with a 2 by 2 GIF whose only white pixel is the top
                // left one. The finally block still deletes it.
                marked.SetPixel(0, 0, System.Drawing.Color.White);
                marked.Save(file, System.Drawing.Imaging.ImageFormat.Gif);
            }
            frames = loadGifFrames(file);
            // In a texture two pixels high, row 1 is the top row, because Unity counts texture
            // rows from the bottom. A red value above 0.9 there shows the white pixel landed top
            // left.
            Assert.True(frames[0].GetPixel(0, 1).r > 0.9f);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void theGameSceneHoldsTheFpsCanvasHiddenInTheReleaseBuild()
    {
        // the preloading scene loads GameScene at the end of the first frame: its FPS canvas shows until its first frame
        Session s = new Session();
        // After one frame the FPS canvas is still listed; after the second frame it is gone.
        s.run("frames 1");
        Assert.Contains("[FPSCanvas]", s.run("screen"));
        s.run("frames 1");
        Assert.DoesNotContain("[FPSCanvas]", s.run("screen"));
    }
}
