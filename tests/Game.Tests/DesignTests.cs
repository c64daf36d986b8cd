// Design mode of a level: parts placed from the item selection with touches, rotated, removed, undone; the
// controller; the simulation run and paused; a person grabbed and rescued; water.
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// These tests touch screen points computed from grid cells, so the same helpers place, turn,
/// remove and assign parts. They check the outcome by reading GameEngine's systems directly.
/// </summary>
public class DesignTests
{
    /// <summary>
    /// Menu clicks used throughout: PARTS opens the part selection, RUN starts the simulation and
    /// PAUSE returns to design mode.
    /// </summary>
    const string PARTS = "click MenuButtonEvent.OnClickItemParts";
    const string RUN = "click MenuButtonEvent.OnClickRunSimulation";
    const string PAUSE = "click MenuButtonEvent.OnClickPauseSimulation";

    // a player who finished the first two levels (the tutorial ones) and owns these parts, in the design mode of
    // level 5 of Country Road (5x5 grid, one person to rescue), or of another level
    static Session designMode(int level = 4)
    {
        // The session's data folder gets a player-prefs file before restart, so the restarted game
        // starts from it. Each line is a type letter, a key and a value separated by tabs, and the
        // items line lists the owned part numbers.
        Session s = new Session();
        File.WriteAllText(Path.Combine(s.m_dataFolder, "playerprefs.txt"),
            "i\tlanguage\t100\ni\tnLanguagePrompts_lowBits\t2\ni\tworld_2_level_0\t1\ni\tworld_2_level_1\t1\n" +
            "s\titems\t0,5300,5200,5201,5400,5600,5700,5710,5500,5550,5750\n");
        s.restart();
        s.run("frames 400");
        // Touching the island of the given index at its screen position opens that level's
        // instruction screen, which is checked before play is pressed.
        s.run("touch " + at(GameEngine.m_worldLevelSystem.m_islandObjects[level].transform.position), "frames 2");
        Assert.Contains("m_stateLevelInstruction", s.run("state"));
        s.run("click MissionInstructionButtonEvents.OnClickPlay", "frames 400");
        Assert.Contains("game: m_stateDesignMode", s.run("state"));
        return s;
    }

    // a new player (an empty data folder) in the design mode of Country Road 1 with its tutorial skipped
    static Session firstLevel()
    {
        Session s = new Session();
        // Follows the path of a new player: language, play, the first island, play, then Yes on
        // the prompt to skip the tutorial.
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickEnglish", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        s.run("touch " + at(GameEngine.m_worldLevelSystem.m_islandObjects[0].transform.position), "frames 2");
        s.run("click MissionInstructionButtonEvents.OnClickPlay", "frames 400", "click PromptTutorialSkipButtonEvents.OnClickYes", "frames 2");
        Assert.Contains("game: m_stateDesignMode", s.run("state"));
        return s;
    }

    static DesignerSystem designer { get { return GameEngine.m_designerSystem; } }

    internal static string at(Vector3 world)
    {
        // Each screen coordinate is cast to int, so it is truncated toward zero, and returned as
        // "x y" for the touch command.
        Vector3 p = GameEngine.m_CameraMain.WorldToScreenPoint(world);
        return (int)p.x + " " + (int)p.y;
    }

    /// <summary>
    /// Grid cell (x,y) is touched at world (x,y,0); the pause test confirms that a part at cell
    /// (2,2) sits at world (2,2,0).
    /// </summary>
    internal static string cell(int x, int y) { return "touch " + at(new Vector3(x, y, 0f)); }

    // touches the item in the selection strip (y 216)
    static void pick(Session s, int type)
    {
        ItemSelectionSystem items = GameEngine.m_itemSelectionSystem;
        // This is the number of slots between the wanted item and the current one, and the strip
        // is touched 180 pixels from its centre per slot. From index 1 to index 3 the touch lands
        // at x 640 + 360 = 1000. A type missing from the list gives IndexOf −1, and the assertion
        // below fails.
        int offset = items.m_itemList.IndexOf(type) - items.m_currentSelection;
        // No touch is made when the item is already chosen; otherwise 40 frames let the strip
        // settle before the check.
        if (offset != 0) s.run("touch " + (640 + 180 * offset) + " 216", "frames 40");
        Assert.Equal(type, items.m_itemList[items.m_currentSelection]);
    }

    static void place(Session s, int type, int x, int y)
    {
        pick(s, type);
        // Touching an empty cell places the picked part. Touching an occupied cell turns the part
        // instead, as the rotation tests show.
        s.run(cell(x, y), "frames 2");
    }

    // a body with a wheel under it and a piston left of it
    static Session machineWithWheelAndPiston()
    {
        Session s = designMode();
        s.run("click MenuButtonEvent.OnClickItemBody", "frames 2", cell(2, 2), "frames 2", PARTS, "frames 2");
        place(s, DesignerSystem.OBJECT_WHEEL, 2, 1);
        place(s, DesignerSystem.OBJECT_PISTON_MANUAL, 1, 2);
        return s;
    }

    static void assign(Session s, int x, int y, string input, string button)
    {
        // Controller mode, a touch on the part, the input slot, then a press and release of a
        // controller button pair them. The "name:Type.Method" form aims the click at the named
        // object. The controller panel stays open, so callers close it before running.
        s.run("click MenuButtonEvent.OnClickControl", "frames 2", cell(x, y), "frames 2",
            "click " + input + ":ControllerButtonInputEvent.OnClick", "frames 2",
            "click " + button + ":ControllerButtonEvent.OnPointerDownControllerEvent", "frames 2",
            "click " + button + ":ControllerButtonEvent.OnPointerUpControllerEvent", "frames 2");
    }

    [Fact]
    public void aNewPlayerBuildsACarOfTheStarterPartsDrivesItAndRescuesBothPeople()
    {
        Session s = firstLevel();
        s.run("click MenuButtonEvent.OnClickItemBody", "frames 2");
        Assert.Equal(DesignerSystem.OBJECT_BODY_0, GameEngine.m_itemSelectionSystem.m_itemList[GameEngine.m_itemSelectionSystem.m_currentSelection]);
        s.run(cell(1, 2), "frames 2", cell(2, 2), "frames 2", PARTS, "frames 2");
        place(s, DesignerSystem.OBJECT_WHEEL, 1, 1);
        place(s, DesignerSystem.OBJECT_WHEEL, 2, 1);
        // Both wheels share input A and button 4, so one press drives the two together.
        assign(s, 1, 1, "BtnInputA", "ControllerBtn4");
        assign(s, 2, 1, "BtnInputA", "ControllerBtn4");
        s.run("click ControllerButtonInputEvent.OnClickCloseControllerInputPrimaryPanel", "frames 2", RUN, "frames 10");

        // One frame of pressing sets each wheel's joint to spin forward on x at its target speed.
        s.run("click ControllerBtn4:ControllerButtonEvent.OnPointerDownControllerEvent", "frames 1");
        for (int x = 1; x <= 2; x++)
        {
            PhysicsWheel wheel = (PhysicsWheel)designer.findComponentAt(x, 1);
            Assert.Equal(new Vector3(wheel.m_targetRotationSpeed, 0f, 0f), wheel.transform.FindChild("wheel").GetComponent<ConfigurableJoint>().targetAngularVelocity);
        }
        s.run("click ControllerBtn4:ControllerButtonEvent.OnPointerUpControllerEvent", "frames 1");
        // Each contact between the person object and the rescue object, followed by frames,
        // rescues one person. The two contacts rescue the level's two people and complete it.
        s.run("contact Object_8000(Clone) Object_20000(Clone)", "frames 1", "contact Object_8000(Clone) Object_20000(Clone)", "frames 2");
        Assert.Equal(2, GameEngine.m_playerSystem.m_rescued);
        Assert.Contains("game: m_stateLevelCompleted", s.run("state"));
    }

    [Fact]
    public void partsArePlacedFromTheItemSelectionWithTouches()
    {
        Session s = designMode();
        s.run("click MenuButtonEvent.OnClickItemBody", "frames 2");
        // Five bodies go across row 2, then four top parts on row 3 and five bottom parts on row
        // 1: 5 + 4 + 5 = 14 parts.
        for (int x = 0; x < 5; x++) s.run(cell(x, 2), "frames 2");
        s.run(PARTS, "frames 2");
        // The parts selection opens on the wheel.
        Assert.Contains("text ItemNameDisplay: Wheel", s.run("screen"));
        int[] top = { DesignerSystem.OBJECT_GRIPPER_MANUAL, DesignerSystem.OBJECT_ROPE_HOOK, DesignerSystem.OBJECT_HOT_BALLOON, DesignerSystem.OBJECT_ROPE_LIFEBUOY };
        int[] bottom = { DesignerSystem.OBJECT_WHEEL, DesignerSystem.OBJECT_THRUSTER, DesignerSystem.OBJECT_AIR_PROPELLER, DesignerSystem.OBJECT_PISTON_MANUAL, DesignerSystem.OBJECT_HINGE_MANUAL };
        for (int x = 0; x < top.Length; x++) place(s, top[x], x, 3);
        for (int x = 0; x < bottom.Length; x++) place(s, bottom[x], x, 1);

        // getMapDataAt gives the type number stored in a cell, and findComponentAt gives the
        // component built for the part there.
        Assert.Equal(DesignerSystem.OBJECT_BODY_0, designer.getMapDataAt(4, 2));
        Assert.Equal(DesignerSystem.OBJECT_HOT_BALLOON, designer.getMapDataAt(2, 3));
        Assert.IsType<PhysicsGripperManual>(designer.findComponentAt(0, 3));
        Assert.IsType<PhysicsRopeHook>(designer.findComponentAt(1, 3));
        Assert.IsType<PhysicsWheel>(designer.findComponentAt(0, 1));
        Assert.IsType<PhysicsThruster>(designer.findComponentAt(1, 1));
        Assert.IsType<PhysicsHingeManual>(designer.findComponentAt(4, 1));
        Assert.Equal(14, designer.m_designedObjects.Count);
        Assert.Contains("button Button_Undo", s.run("screen"));

        // the machine runs: every part is built with its body, the wheel joined to the body above it
        s.run(RUN, "frames 30");
        // After 30 frames of running the count is still 14, so no part is lost when the machine is
        // built.
        Assert.Equal(14, designer.m_designedObjects.Count);
        Assert.Contains(designer.findComponentAt(0, 2), designer.findComponentAt(0, 1).m_connectedObjects);
    }

    [Fact]
    public void partsPlacedOnTheGridsLowestRowsKeepTheChosenPart()
    {
        Session s = designMode();
        s.run(PARTS, "frames 2");
        pick(s, DesignerSystem.OBJECT_THRUSTER);
        // With the thruster picked, touches at (0,1), (3,1) and (0,2) each place a thruster. The
        // selection still names the Jet Engine afterwards.
        s.run(cell(0, 1), "frames 2", cell(3, 1), "frames 2", cell(0, 2), "frames 2");
        Assert.Equal(DesignerSystem.OBJECT_THRUSTER, designer.getMapDataAt(0, 1));
        Assert.Equal(DesignerSystem.OBJECT_THRUSTER, designer.getMapDataAt(3, 1));
        Assert.Equal(DesignerSystem.OBJECT_THRUSTER, designer.getMapDataAt(0, 2));
        Assert.Contains("text ItemNameDisplay: Jet Engine", s.run("screen"));
    }

    [Fact]
    public void aDragAboveTheItemStripBringsTheTopRowsOfATallerGridInReachAndASwipeOnTheStripDoesNot()
    {
        Session s = designMode(5);
        // Level index 5 has a 7-row grid. Its top row, y 6, projects above the 720-pixel screen
        // top until the view moves.
        Assert.Equal(7, designer.m_mapHeight);
        s.run("click MenuButtonEvent.OnClickItemBody", "frames 2");
        Assert.True(GameEngine.m_CameraMain.WorldToScreenPoint(new Vector3(3f, 6f, 0f)).y > 720f);
        // A drag that starts above the strip, from y 600 down to 400, brings row 6 to about screen
        // y 592, where a touch then places a body.
        s.run("drag 640 600 640 400", "frames 2");
        Assert.InRange(GameEngine.m_CameraMain.WorldToScreenPoint(new Vector3(3f, 6f, 0f)).y, 591f, 593f);
        s.run(cell(3, 6), "frames 2");
        Assert.Equal(DesignerSystem.OBJECT_BODY_0, designer.getMapDataAt(3, 6));

        Vector3 camera = GameEngine.m_CameraMain.transform.position;
        // A horizontal swipe along the strip at y 216 leaves the camera where it was.
        s.run("drag 900 216 500 216", "frames 2");
        Assert.Equal(camera, GameEngine.m_CameraMain.transform.position);
    }

    [Fact]
    public void aPartIsRotatedDestroyedAndAllTrashedThenUndone()
    {
        Session s = machineWithWheelAndPiston();
        // Touching the placed wheel turns it; after one touch it faces right.
        s.run(cell(2, 1), "frames 2");
        Assert.Equal(DesignerSystem.DIRECTION_RIGHT, designer.getComponentDirectionAt(2, 1));

        // In destroy mode, a touch removes both the piston's map entry and its component.
        s.run("click MenuButtonEvent.OnClickDestroyComponent", "frames 2", cell(1, 2), "frames 2");
        Assert.Equal(DesignerSystem.OBJECT_NONE, designer.getMapDataAt(1, 2));
        Assert.Null(designer.findComponentAt(1, 2));

        // trash takes everything at once (design mode asks nothing); undo builds the machine again
        s.run("click MenuButtonEvent.OnClickTrash", "frames 2");
        Assert.Empty(designer.m_designedObjects);
        Assert.Equal(DesignerSystem.OBJECT_NONE, designer.getMapDataAt(2, 2));
        // One undo of the trash brings back the two remaining parts, with the wheel still facing
        // right. The destroyed piston stays gone, since its removal came before the trash.
        s.run("click MenuButtonEvent.OnClickUndo", "frames 2");
        Assert.Equal(2, designer.m_designedObjects.Count);
        Assert.Equal(DesignerSystem.OBJECT_WHEEL, designer.getMapDataAt(2, 1));
        Assert.Equal(DesignerSystem.DIRECTION_RIGHT, designer.getComponentDirectionAt(2, 1));
    }

    [Fact]
    public void undoTakesBackTheStepsLastFirst()
    {
        Session s = designMode();
        // There are four steps: a body at (1,1), a body at (2,1), a touch turning (2,1), and
        // removal of (1,1). Each undo takes back one step, newest first.
        s.run("click MenuButtonEvent.OnClickItemBody", "frames 2", cell(1, 1), "frames 2", cell(2, 1), "frames 2", cell(2, 1), "frames 2");
        s.run("click MenuButtonEvent.OnClickDestroyComponent", "frames 2", cell(1, 1), "frames 2");
        Assert.Equal(DesignerSystem.DIRECTION_RIGHT, designer.getComponentDirectionAt(2, 1));

        string undo = "click MenuButtonEvent.OnClickUndo";
        s.run(undo, "frames 2");
        Assert.NotNull(designer.findComponentAt(1, 1));
        s.run(undo, "frames 2");
        // The second undo turns (2,1) back to up, its direction before the touch.
        Assert.Equal(DesignerSystem.DIRECTION_UP, designer.getComponentDirectionAt(2, 1));
        s.run(undo, "frames 2");
        Assert.Null(designer.findComponentAt(2, 1));
        // The undo button stays while steps remain and is hidden once the last step is undone.
        Assert.Contains("button Button_Undo", s.run("screen"));
        s.run(undo, "frames 2");
        Assert.Empty(designer.m_designedObjects);
        Assert.DoesNotContain("button Button_Undo", s.run("screen"));
    }

    [Fact]
    public void aTouchOutsideTheGridPlacesNothing()
    {
        Session s = designMode();
        // x of 5 or −2, and y of 5 or −2, lie outside the 5×5 grid, whose cells run from 0 to 4.
        // None of these touches places a part, and the map answers OBJECT_NONE outside the grid.
        s.run("click MenuButtonEvent.OnClickItemBody", "frames 2", cell(5, 1), "frames 2", cell(-2, 1), "frames 2", cell(2, 5), "frames 2", cell(1, -2), "frames 2");
        Assert.Empty(designer.m_designedObjects);
        Assert.Equal(DesignerSystem.OBJECT_NONE, designer.getMapDataAt(5, 1));
        // The far corner (4,4) is inside the grid, so exactly one part is placed.
        s.run(cell(4, 4), "frames 2");
        Assert.Single(designer.m_designedObjects);
    }

    [Fact]
    public void aPartConnectsOnlyThroughTheSidesItsDirectionTurnsToward()
    {
        Session s = machineWithWheelAndPiston();
        // A part facing right turns its up connection bit into the left bit, and
        // inverseConnectionDirection maps it back.
        Assert.Equal(DesignerSystem.CONNECTION_BIT_UP, designer.convertConnectionDirection(DesignerSystem.DIRECTION_UP, DesignerSystem.CONNECTION_BIT_UP));
        Assert.Equal(DesignerSystem.CONNECTION_BIT_LEFT, designer.convertConnectionDirection(DesignerSystem.DIRECTION_RIGHT, DesignerSystem.CONNECTION_BIT_UP));
        Assert.Equal(DesignerSystem.CONNECTION_BIT_UP, designer.inverseConnectionDirection(DesignerSystem.DIRECTION_RIGHT, DesignerSystem.CONNECTION_BIT_LEFT));
        // a part above its neighbour meets it with its down side, which the neighbour must answer with its up side
        int below = designer.getNeighborPlacingDirection(2, 2, 2, 1);
        Assert.Equal(DesignerSystem.CONNECTION_BIT_DOWN, below);
        // With all bits allowed, a side turned up matches the down direction of the part below,
        // and a side turned left does not.
        Assert.True(designer.checkConnectionAllowed(DesignerSystem.CONNECTION_BIT_ALL, DesignerSystem.CONNECTION_BIT_UP, below));
        Assert.False(designer.checkConnectionAllowed(DesignerSystem.CONNECTION_BIT_ALL, DesignerSystem.CONNECTION_BIT_LEFT, below));

        // in the game: the wheel under the body turned away from it is not joined to it
        s.run(cell(2, 1), "frames 2", RUN, "frames 5");
        Assert.DoesNotContain(designer.findComponentAt(2, 2), designer.findComponentAt(2, 1).m_connectedObjects);
        s.run(PAUSE, "frames 2", PARTS, "frames 2");
        // After pausing, three more touches turn the wheel on until the run joins it to the body
        // again.
        s.run(cell(2, 1), "frames 2", cell(2, 1), "frames 2", cell(2, 1), "frames 2", RUN, "frames 5");
        Assert.Contains(designer.findComponentAt(2, 2), designer.findComponentAt(2, 1).m_connectedObjects);
    }

    [Fact]
    public void theControllerAssignsShowsAndDeletesAPartsButton()
    {
        Session s = machineWithWheelAndPiston();
        assign(s, 2, 1, "BtnInputB", "ControllerBtn4");
        ControllerSystem controller = GameEngine.m_controllerSystem;
        Assert.Single(controller.m_controllerPairs);
        Assert.Equal("ControllerBtn4", controller.m_controllerPairs[0].m_btnName);
        // Input B pairs with operation 1 of the wheel, and the controller machine is left in its
        // select-operation state.
        Assert.Equal(1, controller.m_controllerPairs[0].m_operationID);
        Assert.Same(controller.m_stateSelectOperation, controller.m_stateMachine.m_currentState);

        // the view button shows or hides the button each part answers to
        PhysicsObject wheel = designer.findComponentAt(2, 1);
        // The wheel's indicator child is enabled after the assignment. The view toggle flips
        // GameEngine.m_bControllerView, and the indicator follows that flag.
        SpriteRenderer indicator = wheel.transform.FindChild("ControllerIndicator1").GetComponent<SpriteRenderer>();
        Assert.True(indicator.enabled);
        bool view = GameEngine.m_bControllerView;
        s.run("click ControllerView:ControllerButtonEvent.OnClickView", "frames 2");
        Assert.Equal(!view, GameEngine.m_bControllerView);
        Assert.Equal(GameEngine.m_bControllerView, indicator.enabled);

        // Selecting input B and deleting it removes the only pair and hides the indicator. After
        // the panel is closed, undo brings the pair back, so the deletion counts as an undo step.
        s.run("click BtnInputB:ControllerButtonInputEvent.OnClick", "frames 2", "click BtnInputB:ControllerButtonInputEvent.OnClickDelete", "frames 2");
        Assert.Empty(controller.m_controllerPairs);
        Assert.False(indicator.enabled);
        s.run("click ControllerButtonInputEvent.OnClickCloseControllerInputPrimaryPanel", "frames 2", "click MenuButtonEvent.OnClickUndo", "frames 2");
        Assert.Single(controller.m_controllerPairs);
    }

    [Fact]
    public void pressingAButtonInTheSimulationDrivesItsPart()
    {
        Session s = machineWithWheelAndPiston();
        assign(s, 2, 1, "BtnInputA", "ControllerBtn4");
        assign(s, 1, 2, "BtnInputA", "ControllerBtn5");
        s.run("click ControllerButtonInputEvent.OnClickCloseControllerInputPrimaryPanel", "frames 2", RUN, "frames 10");

        PhysicsWheel wheel = (PhysicsWheel)designer.findComponentAt(2, 1);
        ConfigurableJoint axle = wheel.transform.FindChild("wheel").GetComponent<ConfigurableJoint>();
        // The axle rests at zero until button 4 is down. One frame after the press it spins at the
        // wheel's target speed, and three frames after release it is back at zero.
        Assert.Equal(Vector3.zero, axle.targetAngularVelocity);
        s.run("click ControllerBtn4:ControllerButtonEvent.OnPointerDownControllerEvent", "frames 1");
        Assert.Equal(new Vector3(wheel.m_targetRotationSpeed, 0f, 0f), axle.targetAngularVelocity);
        s.run("click ControllerBtn4:ControllerButtonEvent.OnPointerUpControllerEvent", "frames 3");
        Assert.Equal(Vector3.zero, axle.targetAngularVelocity);

        // held for 5 frames, the piston moves its press 5 steps
        PhysicsPistonManual piston = (PhysicsPistonManual)designer.findComponentAt(1, 2);
        // The press starts at 0.5 on x, and five held frames move it five piston steps: a step of
        // 0.02 would leave 0.5 − 5·0.02 = 0.4. The frame after release adds no step.
        Assert.Equal(0.5f, piston.m_targetPosition.x, 3);
        s.run("click ControllerBtn5:ControllerButtonEvent.OnPointerDownControllerEvent", "frames 5", "click ControllerBtn5:ControllerButtonEvent.OnPointerUpControllerEvent", "frames 1");
        Assert.Equal(0.5f - 5 * piston.m_pistonSpeed, piston.m_targetPosition.x, 3);
    }

    [Fact]
    public void theSimulationRunsAndPausesBackToTheMachineAsItWas()
    {
        Session s = machineWithWheelAndPiston();
        s.run(cell(2, 1), "frames 2");
        assign(s, 2, 1, "BtnInputA", "ControllerBtn4");
        s.run("click ControllerButtonInputEvent.OnClickCloseControllerInputPrimaryPanel", "frames 2");
        s.run(RUN, "frames 30");
        string state = s.run("state");
        // After 30 frames of running, both the game machine and the world-level machine are in
        // their run states, the pause button shows, and the body placed at y 2 has fallen below
        // 1.5.
        Assert.Contains("game: m_stateRunSimulation", state);
        Assert.Contains("worldlevel: m_stateRunSimulation", state);
        Assert.Contains("button Button_Simulation_Pause", s.run("screen"));
        Assert.True(designer.findComponentAt(2, 2).transform.position.y < 1.5f);

        s.run(PAUSE, "frames 2");
        // Pausing restores the design: three parts, the piston in its cell, the wheel's turn, and
        // the body exactly at (2,2,0). The controller pair still points at the same wheel
        // instance.
        Assert.Contains("game: m_stateDesignMode", s.run("state"));
        Assert.Contains("button Button_Simulation_Play", s.run("screen"));
        Assert.Equal(3, designer.m_designedObjects.Count);
        Assert.Equal(DesignerSystem.OBJECT_PISTON_MANUAL, designer.getMapDataAt(1, 2));
        Assert.Equal(DesignerSystem.DIRECTION_RIGHT, designer.getComponentDirectionAt(2, 1));
        Assert.Equal(new Vector3(2f, 2f, 0f), designer.findComponentAt(2, 2).transform.position);
        Assert.Same(designer.findComponentAt(2, 1), GameEngine.m_controllerSystem.m_controllerPairs[0].m_triggerTarget);
    }

    [Fact]
    public void theCameraTracksTheTouchedPartAndZooms()
    {
        Session s = machineWithWheelAndPiston();
        // In track mode, a touch on the piston makes it the camera target, records its grid x and
        // shows the highlight.
        s.run("click MenuButtonEvent.OnClickTrack", "frames 2", cell(1, 2), "frames 2");
        Assert.Same(designer.findComponentAt(1, 2).gameObject, GameEngine.m_cameraTrackingTarget);
        Assert.Equal(1, GameEngine.m_cameraTrackingGridX);
        Assert.True(GameEngine.m_cameraTrackHighlight.activeSelf);

        s.run(RUN, "frames 30");
        Assert.Same(designer.findComponentAt(1, 2).gameObject, GameEngine.m_cameraTrackingTarget);
        Assert.True(GameEngine.m_bCameraTracking);
        // While the simulation runs, the camera keeps the target within a pixel of screen point
        // (640,360).
        Vector3 drawn = GameEngine.m_CameraMain.WorldToScreenPoint(GameEngine.m_cameraTrackingTarget.transform.position);
        Assert.InRange(drawn.x, 639f, 641f);
        Assert.InRange(drawn.y, 359f, 361f);
        // The track button turns tracking off, after which the camera's height no longer follows
        // the part.
        s.run("click ControllerTrack:ControllerButtonEvent.OnClickTrack", "frames 1");
        Assert.False(GameEngine.m_bCameraTracking);
        float cameraY = GameEngine.m_CameraMain.transform.position.y;
        s.run("frames 10");
        Assert.Equal(cameraY, GameEngine.m_CameraMain.transform.position.y);

        float size = GameEngine.m_CameraMain.orthographicSize;
        // Zoom out raises the orthographic size; two zoom-ins from there bring it below the
        // starting size.
        s.run("click MenuButtonEvent.OnClickZoomOut", "frames 1");
        Assert.True(GameEngine.m_CameraMain.orthographicSize > size);
        s.run("click MenuButtonEvent.OnClickZoomIn", "frames 1", "click MenuButtonEvent.OnClickZoomIn", "frames 1");
        Assert.True(GameEngine.m_CameraMain.orthographicSize < size);
    }

    // the run shows the tracked part's height; with tracking off, a drag moves the view with the finger
    [Fact]
    public void theRunShowsTheHeightAndADragMovesTheViewWhenNotTracking()
    {
        Session s = designMode();
        s.run("click MenuButtonEvent.OnClickItemBody", "frames 2", cell(2, 2), "frames 2", RUN, "frames 5");
        Assert.Contains(": 1 M", s.run("screen"));

        // After this click tracking is off, so the drag pans the view.
        s.run("click ControllerTrack:ControllerButtonEvent.OnClickTrack", "frames 2");
        Vector3 before = GameEngine.m_CameraMain.WorldToScreenPoint(Vector3.zero);
        // Dragging by (+100,+60) pixels moves the world origin on screen by the same amounts,
        // checked to one decimal.
        s.run("drag 400 500 500 560", "frames 2");
        Vector3 after = GameEngine.m_CameraMain.WorldToScreenPoint(Vector3.zero);
        Assert.Equal(100f, after.x - before.x, 1);
        Assert.Equal(60f, after.y - before.y, 1);
    }

    [Fact]
    public void aPersonGrabbedByTheGripperIsRescuedAtTheRescuePoint()
    {
        Session s = designMode();
        s.run("click MenuButtonEvent.OnClickItemBody", "frames 2", cell(1, 2), "frames 2", PARTS, "frames 2");
        place(s, DesignerSystem.OBJECT_GRIPPER_MANUAL, 1, 3);
        assign(s, 1, 3, "BtnInputA", "ControllerBtn4");
        s.run("click ControllerButtonInputEvent.OnClickCloseControllerInputPrimaryPanel", "frames 2", RUN, "frames 5");

        PhysicsGripperManual gripper = (PhysicsGripperManual)designer.findComponentAt(1, 3);
        string contact = "contact " + gripper.gameObject.name + " Object_8000(Clone)";
        // Contact while the gripper is idle grabs nothing. Contact while button 4 is held grabs
        // the person, and the grab remains after release.
        s.run(contact, "frames 1");
        Assert.Empty(gripper.m_grabber.m_grabbingObjects);
        s.run("click ControllerBtn4:ControllerButtonEvent.OnPointerDownControllerEvent", "frames 2", contact, "click ControllerBtn4:ControllerButtonEvent.OnPointerUpControllerEvent", "frames 2");
        GameObject person = GameObject.Find("Object_8000(Clone)");
        Assert.True(gripper.m_grabber.checkGrabberConnected(person));

        // The grabbed person touching the rescue object is rescued. The test expects one rescue,
        // 10 to 20 money and an empty grabber. The person object is destroyed (Unity's == null is
        // true for destroyed objects), and the level, which has one person, is completed.
        s.run("contact Object_8000(Clone) Object_20000(Clone)", "frames 2");
        Assert.Equal(1, GameEngine.m_playerSystem.m_rescued);
        Assert.InRange(GameEngine.m_playerSystem.m_money, 10, 20);
        Assert.Empty(gripper.m_grabber.m_grabbingObjects);
        Assert.True(person == null);
        Assert.Contains("game: m_stateLevelCompleted", s.run("state"));
    }

    [Fact]
    public void aPartInTheWaterFloatsWithDrag()
    {
        Session s = designMode();
        s.run("click MenuButtonEvent.OnClickItemBody", "frames 2", cell(1, 2), "frames 2", RUN, "frames 2");
        Rigidbody body = designer.findComponentAt(1, 2).GetComponent<Rigidbody>();
        // Gravity is on before the water contact, so its loss and the new drag values come from
        // that contact.
        Assert.True(body.useGravity);
        s.run("contact WaterCollider " + body.gameObject.name, "frames 1");
        Assert.False(body.useGravity);
        Assert.Equal(WaterCollider.WATER_ANGULAR_DRAG, body.drag);
        Assert.Equal(WaterCollider.WATER_VELOCITY_DRAG, body.angularDrag);
    }
}
