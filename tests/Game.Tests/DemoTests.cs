// Item demos (the AI plays a part's demo machine, then the player tries it) and the game trailer;
// the AI controller's rules: when a part is near, which button it presses to move.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test runs its own Session through scripted commands ("frames N", "click Type.Method",
/// "state", "screen") and reads the game through GameEngine's static members. Those members outlive
/// a single test, so a test that changes one must set it back.
/// </summary>
public class DemoTests
{
    // level 2-0 in design mode: the steps the island's touch handler takes (WorldLevelStateMachine.state_level_selection_exec),
    // then the mission's play button
    static Session startInDesignMode()
    {
        // A fresh session picks English and presses play, then runs 400 frames before the level is
        // chosen directly on the systems.
        Session s = new Session();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickEnglish", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        // The level index is set before the world-level machine enters its load state. The game
        // machine then moves to the mission instruction screen, whose play button the next command
        // clicks.
        GameEngine.m_worldLevelSystem.setLevel(0);
        GameEngine.m_worldLevelSystem.m_stateMachine.changeState(GameEngine.m_worldLevelSystem.m_stateLoadLevel, null);
        GameEngine.m_stateMachine.changeState(GameEngine.m_stateLevelInstruction, null);
        s.run("frames 10", "click MissionInstructionButtonEvents.OnClickPlay", "frames 400");
        // Any state other than design mode fails the calling test here, before it starts.
        Assert.Contains("game: m_stateDesignMode", s.run("state"));
        return s;
    }

    /// <summary>
    /// Gives the primary types in list order, so comparing two of these lists with Assert.Equal
    /// checks both which parts there are and their order.
    /// </summary>
    static List<int> designedTypes()
    {
        return GameEngine.m_designerSystem.m_designedObjects.ConvertAll(o => o.m_primaryType);
    }

    /// <summary>
    /// Returns the first part of that type in that grid cell, or null when there is none. Callers
    /// use .transform at once, so a missing part throws instead of failing an assertion.
    /// </summary>
    static PhysicsObject partAt(int primaryType, int gridX, int gridY)
    {
        return GameEngine.m_designerSystem.m_designedObjects.Find(o => o.m_primaryType == primaryType && o.m_gridX == gridX && o.m_gridY == gridY);
    }

    [Fact]
    public void itemDemoFromTheShopPlaysTheHingeMachineThenLetsThePlayerTryAndReturnsToTheCreation()
    {
        Session s = startInDesignMode();
        // the player's creation on the grid, as loading a saved creation builds it
        CustomCreationDesignedSelectionSystem.buildCustomCreationFromBluePrint(BluePrintDatabaseSystem.getDemoBluePrint(DesignerSystem.OBJECT_WHEEL));
        // A snapshot of the creation's part types, compared after quitting the demo to show the
        // creation came back unchanged.
        List<int> creation = designedTypes();

        s.run("click MenuButtonEvent.OnClickShop", "frames 5");
        GameEngine.m_playerSystem.addMoney(2000);
        // Moves the shop straight to the semi-automatic hinge. The 60 frames let the screen show
        // that product's name in the current language.
        GameEngine.m_shopSystem.directMoveToSelectionItem(DesignerSystem.OBJECT_HINGE_SEMI_AUTO);
        s.run("frames 60");
        Assert.Contains("text ProductName: " + GameEngine.m_languageSystem.getObjectNameByType(DesignerSystem.OBJECT_HINGE_SEMI_AUTO), s.run("screen"));
        // Buying opens the demo screen and records the hinge as the demo's item type.
        s.run("click ShopButtonEvents.OnClickBuyWithCoin", "frames 5");
        Assert.Contains("[DemoGUI(Clone)]", s.run("screen"));
        Assert.Equal(DesignerSystem.OBJECT_HINGE_SEMI_AUTO, GameEngine.m_demoSystem.m_demoItemType);

        // Starting the demo switches to a simulation of world 0 level 0, with the hinge's own demo
        // state and a machine that contains the hinge. The player's creation returns only on quit.
        s.run("click DemoButtonEvents.OnClickDemo", "frames 150");
        string state = s.run("state");
        Assert.Contains("game: m_stateRunSimulation", state);
        Assert.Contains("world: 0 level: 0", state);
        Assert.Contains("demo: m_stateDemo_HingeSemiAuto", state);
        Assert.Contains("Let's learn to use", s.run("screen"));
        Assert.Contains(DesignerSystem.OBJECT_HINGE_SEMI_AUTO, designedTypes());

        // the AI drives its gripper toward the person on the right: ControllerBtn0 turns the wheel at (2,0) backward
        PhysicsWheel wheel = (PhysicsWheel)partAt(DesignerSystem.OBJECT_WHEEL, 2, 0);
        // ControllerBtn0 is paired with operation 1 of this wheel. The joint's target angular
        // velocity is the negative of the wheel's target speed, so the wheel turns backward.
        Assert.Equal(1, wheel.m_operationID);
        Assert.Equal(-wheel.m_targetRotationSpeed, wheel.transform.FindChild("wheel").GetComponent<ConfigurableJoint>().targetAngularVelocity.x);
        // The body's position is taken before 10 more frames; it must differ afterwards, which
        // shows the machine really moves.
        Vector3 body = partAt(DesignerSystem.OBJECT_BODY_1, 2, 1).transform.position;
        s.run("frames 10");
        Assert.NotEqual(body, partAt(DesignerSystem.OBJECT_BODY_1, 2, 1).transform.position);

        // when the AI's turn is over (here its time runs out: the stand-in rolls no wheel on the ground), the player may try the machine
        s.run("frames 1300");
        Assert.Contains("demo: m_stateDemoInteraction", s.run("state"));
        string screen = s.run("screen");
        Assert.Contains("You can try it now!", screen);
        Assert.Contains("button Button_Reset", screen);

        s.run("frames 60");
        // After 60 frames of the player's turn, the gripper at (6,4) has moved. One frame after
        // Reset it must be elsewhere, and the demo stays in its interaction state.
        Vector3 moved = partAt(DesignerSystem.OBJECT_GRIPPER_MANUAL, 6, 4).transform.position;
        s.run("click DemoButtonEvents.OnClickReset", "frames 1");
        Assert.NotEqual(moved, partAt(DesignerSystem.OBJECT_GRIPPER_MANUAL, 6, 4).transform.position);
        Assert.Contains("demo: m_stateDemoInteraction", s.run("state"));

        // Quitting returns to design mode of world 2 level 0 with no demo state or demo screen
        // left. The part types match the snapshot in content and order.
        s.run("click DemoButtonEvents.OnClickQuit", "frames 5");
        state = s.run("state");
        Assert.Contains("game: m_stateDesignMode", state);
        Assert.Contains("world: 2 level: 0", state);
        Assert.DoesNotContain("demo:", state);
        Assert.DoesNotContain("DemoGUI", s.run("screen"));
        Assert.Equal(creation, designedTypes());
    }

    [Fact]
    public void trailerDemoStartsWithTheSimulationAndCirclesTheCameraAroundTheFirstPerson()
    {
        Session s = startInDesignMode();
        // The static flag is set only around the run click and cleared in finally, so a failing
        // click cannot leave it set for later tests.
        GameEngine._TrailerDemo = true;
        try
        {
            s.run("click MenuButtonEvent.OnClickRunSimulation", "frames 100");
        }
        finally
        {
            GameEngine._TrailerDemo = false;
        }
        // With the flag set, the run leads to the trailer state instead of the normal run, and the
        // menu screen is gone.
        Assert.Contains("game: m_stateGameTrailerDemo", s.run("state"));
        Assert.DoesNotContain("[MenuGUI]", s.run("screen"));

        Vector3 person = GameEngine.m_worldLevelSystem.m_worldLevels[2].m_currentObjects[0].transform.position;
        // The camera sits at the person's height, 20 units away in the horizontal x–z plane.
        Vector3 offset = GameEngine.m_CameraMain.transform.position - person;
        Assert.Equal(0f, offset.y, 3);
        Assert.Equal(20f, new Vector2(offset.x, offset.z).magnitude, 3);
        Assert.Equal(100, GameEngine.m_transition_waiting_timer);
        // Worked example: 98·0.0025 = 0.245 rad and sin ≈ 0.2426, so the size is about 14.05 −
        // 0.364 ≈ 13.686, checked to 4 decimals.
        Assert.Equal(14.05f - 1.5f * Mathf.Sin(98 * 0.0025f), GameEngine.m_CameraMain.orthographicSize, 4);
    }

    [Fact]
    public void isNearMeasuresTheDistanceOnTheScreenPlaneUpToTheCriteria()
    {
        GameObject part = new GameObject("Part");
        part.transform.position = new Vector3(1f, 2f, 5f);
        // The part is at (1,2,5) and the point at (4,6,−30). x and y differ by 3 and 4, a distance
        // of 5, and z is ignored, so a criteria of exactly 5 still counts as near.
        Assert.True(AIControllerCentralSystem.isNear(part, new Vector3(4f, 6f, -30f), 5f));
        // The same distance of 5 is not near against 4.99, even though the two z values are equal.
        Assert.False(AIControllerCentralSystem.isNear(part, new Vector3(4f, 6f, 5f), 4.99f));
        // Zero distance with a zero criteria is near, so the comparison includes its boundary.
        Assert.True(AIControllerCentralSystem.isNear(part, part.transform.position, 0f));
    }

    // records the operation each controller button asked of it
    class PressedButtons : PhysicsObject
    {
        public string m_pressed = string.Empty;
        /// <summary>
        /// operationID indexes "LURD", so 0 records L, 1 U, 2 R and 3 D; an id outside 0–3 would
        /// throw IndexOutOfRangeException.
        /// </summary>
        public override void trigger(int operationID) { m_pressed += "LURD"[operationID]; }
    }

    [Fact]
    public void moveRulesPressTheButtonTowardTheDestinationAndBrakeBeforeIt()
    {
        Session s = new Session();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickEnglish", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        // Existing pairs are removed first so only these four can trigger. Each one maps the
        // button name at index i to operation i, matching the letters in "LURD".
        GameEngine.m_controllerSystem.removeAllControllers();
        PressedButtons buttons = new GameObject("Buttons").AddComponent<PressedButtons>();
        string[] names = { "BtnLeft", "BtnUp", "BtnRight", "BtnDown" };
        for (int i = 0; i < names.Length; i++) GameEngine.m_controllerSystem.m_controllerPairs.Add(new ControllerSystem.ControllerPair(names[i], buttons, i, 0, 0));

        GameObject part = new GameObject("Part");
        Rigidbody body = part.AddComponent<Rigidbody>();
        // Each call clears the record, sets the velocity and moves the part (at the origin) toward
        // x = destinationX at height 50. It returns "arrived " when the call returns true,
        // followed by the letters pressed.
        System.Func<float, Vector3, string> horizontal = (destinationX, velocity) =>
        {
            buttons.m_pressed = string.Empty;
            body.velocity = velocity;
            bool arrived = AIControllerCentralSystem.MoveHorizontalToDestination(part, new Vector3(destinationX, 50f, 0f), 30f, 10f, 2f, 30f, 8f, "BtnLeft", "BtnRight");
            return (arrived ? "arrived " : string.Empty) + buttons.m_pressed;
        };
        Assert.Equal("arrived ", horizontal(1f, Vector3.zero));          // within a grid of it, whatever the height
        Assert.Equal("R", horizontal(20f, Vector3.zero));
        Assert.Equal("L", horizontal(-20f, Vector3.zero));
        Assert.Equal(string.Empty, horizontal(20f, new Vector3(0f, -9f, 0f)));   // falling: the wheels wait
        Assert.Equal(string.Empty, horizontal(20f, new Vector3(8f, 0f, 0f)));    // at the braking speed sqrt(2*2*20)
        Assert.Equal("L", horizontal(2f, new Vector3(10f, 0f, 0f)));             // too fast to stop in 2: brake

        // This helper uses the same recorder for the four-way move. The horizontal letter comes
        // before the vertical one, so "RD" means Right then Down in a single call.
        System.Func<Vector3, Vector3, string> anywhere = (destination, velocity) =>
        {
            buttons.m_pressed = string.Empty;
            body.velocity = velocity;
            bool arrived = AIControllerCentralSystem.MoveToDestination(part, destination, 0.5f, 0.5f, 4.7f, 4.7f, "BtnLeft", "BtnUp", "BtnRight", "BtnDown");
            return (arrived ? "arrived " : string.Empty) + buttons.m_pressed;
        };
        // z is ignored: a destination 9 units away in depth, and only 0.6 off in x and y, counts
        // as arrived.
        Assert.Equal("arrived ", anywhere(new Vector3(0.6f, 0.6f, 9f), Vector3.zero));
        // From rest toward (10,−10), both Right and Down are pressed.
        Assert.Equal("RD", anywhere(new Vector3(10f, -10f, 0f), Vector3.zero));
        Assert.Equal("LU", anywhere(new Vector3(10f, 10f, 0f), new Vector3(6f, 0f, 0f)));   // faster than the max speed 4.7
        Assert.Equal("R", anywhere(new Vector3(10f, 10f, 0f), new Vector3(0f, 4.7f, 0f)));  // at the max speed up: no button

        // a machine without a button for a direction (the rope hook's has none down) leaves that direction alone
        buttons.m_pressed = string.Empty;
        AIControllerCentralSystem.MoveToDestination(part, new Vector3(10f, -10f, 0f), 0.5f, 0.5f, 4.7f, 4.7f, "BtnLeft", "BtnUp", "BtnRight", string.Empty);
        Assert.Equal("R", buttons.m_pressed);
    }
}
