// The tutorial of world 2's first levels (steps named world_1), its skip prompt and the narrator.
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests
{
    /// <summary>
    /// Click commands of the form "Name(Clone):Handler" target a handler on an instantiated prompt,
    /// not on a scene object.
    /// </summary>
    const string RESPONSE_OK = "click PromptTutorialResponseGUI(Clone):PromptTutorialButtonEvents.OnClickYes";
    const string SKIP_YES = "click PromptTutorialSkipGUI(Clone):PromptTutorialSkipButtonEvents.OnClickYes";

    /// <summary>
    /// Shortcut to the engine's tutorial system, which every test here reads.
    /// </summary>
    static TutorialSystem tutorial { get { return GameEngine.m_tutorialSystem; } }

    /// <summary>
    /// Turns the tutorial machine's current state into its field name, so tests compare names such
    /// as m_stateWorld_1_Level_0_step_1.
    /// </summary>
    static string step()
    {
        return GamePlayer.stateName(typeof(TutorialSystem), tutorial, tutorial.m_stateMachine.m_currentState);
    }

    // from the start to the design of world 2, level 0: the level's island is touched on the level selection
    static Session enterLevel0(Session s)
    {
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickEnglish", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        // The island's world position is projected to screen pixels so the touch command hits it.
        // InvariantCulture keeps a dot as the decimal mark in the command on any machine locale.
        Vector3 island = GameEngine.m_CameraMain.WorldToScreenPoint(GameEngine.m_worldLevelSystem.m_islandObjects[0].transform.position);
        s.run(string.Format(CultureInfo.InvariantCulture, "touch {0} {1}", island.x, island.y), "frames 5");
        Assert.Contains("game: m_stateLevelInstruction", s.run("state"));
        s.run("click MissionInstructionButtonEvents.OnClickPlay", "frames 400");
        Assert.Contains("game: m_stateDesignMode", s.run("state"));
        return s;
    }

    static PhysicsObject kitty()
    {
        // Returns null when the design has no kitty-type object. Step 2 asserts that it is there.
        return GameEngine.m_designerSystem.m_designedObjects.Find(o => o.m_primaryType == START_POSSESS_TYPES.PLAYER_KITTY_1);
    }

    // the stand-in solves no contacts, so the car does not drive: the test puts it where the narrator drives it
    static void moveKittyTo(Vector3 position)
    {
        PhysicsObject k = kitty();
        // Shifts the whole root by the offset between the kitty part and the target, so every part
        // of the built vehicle moves together and keeps its layout.
        k.transform.root.position += position - k.transform.position;
    }

    [Fact]
    public void firstEntryOfLevel0RunsTheTutorialStepByStepOnTheAwaitedInputs()
    {
        Session s = enterLevel0(new Session());
        Assert.Equal("m_stateWorld_1_Level_0_step_1", step());
        string screen = s.run("screen");
        Assert.Contains("text PromptTutorialResponseGUI(Clone): Hi! / So you must be the new", screen);
        Assert.Contains("[NarratorGUI(Clone)]", screen);
        Assert.Contains("[PromptTutorialSkipGUI(Clone)]", screen);

        // A touch in the middle of the screen does not advance the step. Only the response
        // window's OK button does.
        s.run("touch 640 360");
        Assert.Equal("m_stateWorld_1_Level_0_step_1", step());
        s.run(RESPONSE_OK, "frames 2");
        Assert.Equal("m_stateWorld_1_Level_0_step_2", step());
        Assert.Contains("We are in a hurry to", s.run("screen"));
        Assert.NotNull(kitty());

        // step 3: the finger points at the run button, the only menu button left with setting and exit
        s.run(RESPONSE_OK, "frames 2");
        Assert.Equal("m_stateWorld_1_Level_0_step_3", step());
        screen = s.run("screen");
        Assert.Contains("text PromptTutorialInstructionGUI(Clone): I will explain later, / use this car for now!", screen);
        Assert.DoesNotContain("PromptTutorialResponseGUI", screen);
        Assert.Contains("[PromptTutorialActionGuideGUI(Clone)]", screen);
        Assert.Contains("button Button_Simulation_Play", screen);
        Assert.DoesNotContain("button Button_Control", screen);
        Vector3 runButton = GameObject.Find("MenuGUI").transform.FindChild("Button_Simulation_Play").position;
        // The finger's x and y must equal the run button's. The z value is left out of the
        // comparison.
        Assert.Equal(new Vector2(runButton.x, runButton.y), new Vector2(tutorial.m_prompt_action_position.x, tutorial.m_prompt_action_position.y));
        Assert.Equal(TutorialSystem.TutorialInputEventType.BTN_RUN_SIMULATION, tutorial.m_input_type);

        // exit, then "no": back to the same step, its window and finger shown again
        s.run("click MenuButtonEvent.OnClickExit", "click PromptQuitButtonEvents.OnClickNo", "frames 2");
        Assert.Equal("m_stateWorld_1_Level_0_step_3", step());
        Assert.Contains("[PromptTutorialActionGuideGUI(Clone)]", s.run("screen"));
        Assert.Contains("I will explain later", s.run("screen"));

        // Pressing run is the input step 3 waits for, so the tutorial moves to step 4.
        s.run("click MenuButtonEvent.OnClickRunSimulation", "frames 2");
        Assert.Equal("m_stateWorld_1_Level_0_step_4", step());
        Assert.Contains("There are two persons missing.", s.run("screen"));

        // steps 5 to 7: the narrator shows how to rescue, driving the car itself
        s.run(RESPONSE_OK, "frames 2");
        Assert.Equal("m_stateWorld_1_Level_0_step_5", step());
        Assert.Contains("text DialogSmall: I'll show you how to save people.", s.run("screen"));

        // Level 0 of world 2. Its first current object is the person to rescue, and its first
        // rescue point is where the person is dropped.
        LevelSystem level = GameEngine.m_worldLevelSystem.m_worldLevels[2];
        GameObject person = level.m_currentObjects[0].gameObject;
        moveKittyTo(person.transform.position);
        s.run("frames 1");
        Assert.Equal("m_stateWorld_1_Level_0_step_6", step());

        PhysicsGripperManual gripper = kitty().GetComponent<PhysicsGripperManual>();
        // Waits up to 120 frames for the gripper to reach its activate state. The loop stops as
        // soon as it does, so the contact below can be taken as a grab.
        for (int i = 0; i < 120 && gripper.m_stateMachine.m_currentState != gripper.m_stateActivate; i++) s.run("frames 1");
        // The contact is reported by hand, and the 80 frames that follow let the grab move the
        // tutorial to step 7.
        EngineLoop.contact(kitty().gameObject, person);
        s.run("frames 80");
        Assert.Equal("m_stateWorld_1_Level_0_step_7", step());
        Assert.Contains("rescue camp", s.run("screen"));

        GameObject rescuePoint = level.m_currentRescuePointObjects[0].gameObject;
        moveKittyTo(rescuePoint.transform.position);
        // The contact of the person with the rescue point is what moves the tutorial to step 8.
        EngineLoop.contact(person, rescuePoint);
        s.run("frames 2");
        Assert.Equal("m_stateWorld_1_Level_0_step_8", step());
        Assert.Contains("your turn to try save people!", s.run("screen"));
        // Step 8 queues the idle state next, so the tutorial ends after it.
        Assert.Equal(tutorial.m_stateIdle, tutorial.m_stateMachine.m_nextState);
    }

    [Fact]
    public void skipEndsTheTutorialAndKeepsItSkippedAfterARestart()
    {
        Session s = enterLevel0(new Session());
        s.run(RESPONSE_OK, "frames 2");
        Assert.Equal("m_stateWorld_1_Level_0_step_2", step());

        // The skip prompt is answered yes in the middle of step 2. The tutorial goes straight to
        // idle and the skip flag is set.
        s.run(SKIP_YES, "frames 2");
        Assert.Equal("m_stateIdle", step());
        Assert.True(GameEngine.m_bSkipTutorial);
        string screen = s.run("screen");
        Assert.DoesNotContain("PromptTutorial", screen);
        Assert.DoesNotContain("NarratorGUI", screen);
        // The control button is on screen again once the tutorial is gone. In step 3 it was
        // hidden.
        Assert.Contains("button Button_Control", screen);
        // The skip is stored in PlayerPrefs under the key for world 2, level 0. After the restart
        // it keeps the tutorial idle.
        Assert.Equal(1, PlayerPrefs.GetInt(TutorialSystem.getTutorialSkippedKey(2, 0)));

        s.restart();
        enterLevel0(s);
        Assert.Equal("m_stateIdle", step());
        Assert.DoesNotContain("PromptTutorial", s.run("screen"));
    }

    [Fact]
    public void quittingTheLevelDuringTheTutorialTakesItsPromptsAwayAndItBeginsAgainOnTheNextEntry()
    {
        Session s = enterLevel0(new Session());
        // Exit and then yes on the quit prompt leave the level for level selection during step 1.
        s.run("click MenuButtonEvent.OnClickExit", "frames 2", "click PromptQuitButtonEvents.OnClickYes", "frames 5");
        Assert.Contains("game: m_stateLevelSelection", s.run("state"));
        Assert.DoesNotContain("PromptTutorial", s.run("screen"));

        // the level's tutorial is not skipped: it begins again when the level is played again
        Vector3 island = GameEngine.m_CameraMain.WorldToScreenPoint(GameEngine.m_worldLevelSystem.m_islandObjects[0].transform.position);
        s.run(string.Format(CultureInfo.InvariantCulture, "touch {0} {1}", island.x, island.y), "frames 5");
        // The level instruction screen shows no tutorial prompt. Step 1 begins again only after
        // play leads into design mode.
        Assert.DoesNotContain("PromptTutorial", s.run("screen"));
        s.run("click MissionInstructionButtonEvents.OnClickPlay", "frames 400");
        Assert.Equal("m_stateWorld_1_Level_0_step_1", step());
    }

    [Fact]
    public void narratorSpriteFollowsMoodAndActionAndATouchMakesItAnswer()
    {
        Session s = enterLevel0(new Session());
        NarratorSystem narrator = GameEngine.m_narratorSystem;
        // The narrator's Image, whose sprite is checked after each change of mood or action.
        Image face = narrator.m_gui.m_narrator.GetComponent<Image>();

        // step 1 sets a happy mood and talks: the smile changes every 8 frames
        Assert.Equal(NarratorSystem.MOOD_HAPPY, narrator.m_mood);
        Assert.Equal(NarratorSystem.ACTION_TYPE_TALK, narrator.m_action);
        s.run("frames 8");
        Sprite first = face.sprite;
        // Two sprites 8 frames apart are both smile sprites and differ, so the talk animation
        // alternates between the two.
        s.run("frames 8");
        Assert.Contains(first, new[] { narrator.m_sprite_happy_smile_1, narrator.m_sprite_happy_smile_2 });
        Assert.Contains(face.sprite, new[] { narrator.m_sprite_happy_smile_1, narrator.m_sprite_happy_smile_2 });
        Assert.NotSame(first, face.sprite);

        narrator.setMoodType(NarratorSystem.MOOD_SCARED);
        s.run("frames 8");
        Assert.Contains(face.sprite, new[] { narrator.m_sprite_scared_talk_1, narrator.m_sprite_scared_talk_2 });
        // An action overrides the mood. Angry, and then idle, each show their single sprite within
        // one frame, whatever the mood is.
        narrator.setActionType(NarratorSystem.ACTION_TYPE_ANGRY);
        s.run("frames 1");
        Assert.Same(narrator.m_sprite_angry, face.sprite);
        narrator.setActionType(NarratorSystem.ACTION_TYPE_IDLE);
        s.run("frames 1");
        Assert.Same(narrator.m_sprite_normal_idle, face.sprite);

        // a touch on the narrator: it answers, pleased, and talks
        s.run("click NarratorGUI(Clone):NarratorButtonEvents.OnClickYes", "frames 4");
        Assert.Contains("text DialogSmall:", s.run("screen"));
        Assert.Contains(narrator.m_mood, new[] { NarratorSystem.MOOD_HAPPY, NarratorSystem.MOOD_CLAP_HAND });
        Assert.Equal(NarratorSystem.ACTION_TYPE_TALK, narrator.m_action);
        // The Image is fetched again from m_gui to check the sprite after the answer.
        Image newFace = narrator.m_gui.m_narrator.GetComponent<Image>();
        Assert.Contains(newFace.sprite, new[] { narrator.m_sprite_happy_smile_1, narrator.m_sprite_clap_hand_1 });

        // the mood wears off to normal
        s.run("frames 480");
        Assert.Equal(NarratorSystem.MOOD_NORMAL, narrator.m_mood);
    }

    [Fact]
    public void aStepGoesOnOnlyOnTheInputItWaitsFor()
    {
        enterLevel0(new Session());
        // The step to go to is set by hand, so a matching trigger has a target. Until then the
        // step stays at step_1.
        State next = tutorial.m_stateWorld_1_Level_0_step_4;
        tutorial.m_stateMachine.m_nextState = next;

        // grid, physics type and direction must match; object type -1 takes any
        tutorial.waitForInputEvent(3000, 2, 1, DesignerSystem.PHYSICS_TYPE_WHEEL, 0, -1);
        // Each call differs from the awaited input in one value: the event 3100, the grid x 1, the
        // physics type 0, and the direction 1. Each one is refused.
        Assert.False(tutorial.triggerInputEvent(3100, 2, 1, DesignerSystem.PHYSICS_TYPE_WHEEL));
        Assert.False(tutorial.triggerInputEvent(3000, 1, 1, DesignerSystem.PHYSICS_TYPE_WHEEL));
        Assert.False(tutorial.triggerInputEvent(3000, 2, 1, 0));
        Assert.False(tutorial.triggerInputEvent(3000, 2, 1, DesignerSystem.PHYSICS_TYPE_WHEEL, 1));
        Assert.Equal("m_stateWorld_1_Level_0_step_1", step());
        // The object type 5300 is accepted because the wait used -1. The match moves the machine
        // to the queued step.
        Assert.True(tutorial.triggerInputEvent(3000, 2, 1, DesignerSystem.PHYSICS_TYPE_WHEEL, 0, 5300));
        Assert.Equal("m_stateWorld_1_Level_0_step_4", step());

        // an input is taken once; a step that waits for none takes none
        Assert.Equal(TutorialSystem.INPUT_NONE, tutorial.m_input_type);
        Assert.False(tutorial.triggerInputEvent(3000, 2, 1, DesignerSystem.PHYSICS_TYPE_WHEEL));
        Assert.False(tutorial.triggerInputEvent(TutorialSystem.INPUT_NONE));

        // a set object type must match
        tutorial.m_stateMachine.m_nextState = next;
        tutorial.waitForInputEvent(TutorialSystem.INPUT_START_TILE, 0, 0, 0, 0, DesignerSystem.OBJECT_WHEEL);
        // With a set object type, a thruster is refused and only a wheel moves the step on.
        Assert.False(tutorial.triggerInputEvent(TutorialSystem.INPUT_START_TILE, 0, 0, 0, 0, DesignerSystem.OBJECT_THRUSTER));
        Assert.True(tutorial.triggerInputEvent(TutorialSystem.INPUT_START_TILE, 0, 0, 0, 0, DesignerSystem.OBJECT_WHEEL));
    }

    [Fact]
    public void onlyTheFirstLevelsOfWorld2HaveATutorialUntilTheirMissionIsCompleted()
    {
        enterLevel0(new Session());
        // startTutorialAt takes a world and a level. Level 1 of world 2 starts at step 10, and
        // level 2 at step 12, with the skip flag left cleared.
        tutorial.startTutorialAt(2, 1);
        Assert.Equal("m_stateWorld_1_Level_1_step_10", step());
        Assert.False(GameEngine.m_bSkipTutorial);
        tutorial.startTutorialAt(2, 2);
        Assert.Equal("m_stateWorld_1_Level_2_step_12", step());
        // Only level 2's tutorial names a chest item, the manual gripper. Level 1 gives none.
        Assert.Equal(DesignerSystem.OBJECT_GRIPPER_MANUAL, tutorial.getTutorialChestItem(2, 2));
        Assert.Equal(DesignerSystem.OBJECT_NONE, tutorial.getTutorialChestItem(2, 1));

        // World 2, level 3 has no tutorial, so the machine goes idle and the skip flag is set. The
        // PlayerPrefs key for level 2 still reads 0.
        tutorial.startTutorialAt(2, 3);
        Assert.Equal("m_stateIdle", step());
        Assert.True(GameEngine.m_bSkipTutorial);
        Assert.Equal(0, PlayerPrefs.GetInt(TutorialSystem.getTutorialSkippedKey(2, 2)));
        tutorial.startTutorialAt(1, 0);
        Assert.Equal("m_stateIdle", step());

        // With the first mission flag of world 2 set, level 0's tutorial no longer starts.
        GameEngine.m_worldLevelSystem.m_worldLevels[2].m_bMissionsCompleted[0] = true;
        tutorial.startTutorialAt(2, 0);
        Assert.Equal("m_stateIdle", step());
    }

    [Fact]
    public void backToDesignDuringTheRescueDemoGoesBackToTheRunStep()
    {
        Session s = enterLevel0(new Session());
        // The responses and the run click lead through steps 1 to 4 to step 5, the rescue demo.
        s.run(RESPONSE_OK, "frames 2", RESPONSE_OK, "frames 2", "click MenuButtonEvent.OnClickRunSimulation", "frames 2", RESPONSE_OK, "frames 2");
        Assert.Equal("m_stateWorld_1_Level_0_step_5", step());

        // Pausing the simulation returns to design mode and sends the tutorial back to step 3,
        // again waiting for the run button.
        s.run("click MenuButtonEvent.OnClickPauseSimulation", "frames 2");
        Assert.Contains("game: m_stateDesignMode", s.run("state"));
        Assert.Equal("m_stateWorld_1_Level_0_step_3", step());
        Assert.Equal(TutorialSystem.TutorialInputEventType.BTN_RUN_SIMULATION, tutorial.m_input_type);

        // another level's pause leaves the tutorial alone
        tutorial.m_stateMachine.changeState(tutorial.m_stateWorld_1_Level_0_step_5);
        tutorial.triggerSimulationPauseEvent(2, 1);
        Assert.Equal("m_stateWorld_1_Level_0_step_5", step());
    }
}
