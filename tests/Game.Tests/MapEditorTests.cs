// The map editor (grid sizes, placing, moving, rotating and removing terrain, people, rescue points and
// platforms, playing the map, the islands sold for real money) and the saved creations (save, overwrite,
// load, the nothing-to-save and not-enough-space prompts), each kept across a restart.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Exercises the map editor and the saved creations through the same scripted Session, mixing
/// commands with direct calls on GameEngine's systems and checking their fields, PlayerPrefs and
/// the screen report. The helpers turn world positions and grid cells into screen pixels through
/// the main camera, open the editor by its shortcut and first island, and name the current state of
/// the editor's and the creations' state machines. finishAllLevels writes completed missions and an
/// item and saves both, so that progress also holds after a restart. The restart tests replay the
/// boot without the language click and reopen the editor, so what they find there was loaded from
/// saved data.
/// </summary>
public class MapEditorTests
{
    /// <summary>
    /// read from GameEngine on each access, so after a restart they return the systems GameEngine
    /// holds at that point.
    /// </summary>
    static MapEditorSystem editor { get { return GameEngine.m_mapEditorSystem; } }
    static CustomCreationDesignedSelectionSystem creations { get { return GameEngine.m_customCreationSystem; } }

    static Session start()
    {
        Session s = new Session();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickEnglish", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        return s;
    }

    // a player who has finished the levels: their map items are unlocked and the rewards left a body part
    static void finishAllLevels()
    {
        foreach (LevelSystem world in GameEngine.m_worldLevelSystem.m_worldLevels) {
            for (int l = 0; l < world.m_bMissionsCompleted.Count; l++) world.m_bMissionsCompleted[l] = true;
        }
        GameEngine.m_playerSystem.addItem(0);
        // both saves write the changes made above to local data, so a restart in the same test
        // finds them.
        GameEngine.saveLocalData_LevelDataOnly();
        GameEngine.saveLocalData_ItemsOnly();
    }

    static string screenPoint(Vector3 world)
    {
        Vector3 p = GameEngine.m_CameraMain.WorldToScreenPoint(world);
        // the coordinates are cut to whole pixels, as the touch and drag commands here take them.
        return (int)p.x + " " + (int)p.y;
    }

    static void touchIsland(Session s, int index)
    {
        // five frames after the touch give the island time to react.
        s.run("touch " + screenPoint(GameEngine.m_worldLevelSystem.m_islandObjects[index].transform.FindChild("WorldLevelCollider").position), "frames 5");
    }

    static void openMapEditor(Session s)
    {
        // the shortcut opens the map editor's islands; island 0 is the first map.
        s.run("click LevelSelectionButtonEvents.OnClickMapEditorShortcut", "frames 5");
        touchIsland(s, 0);
    }

    // the grid cell of design mode under a finger
    static string designCell(int gridX, int gridY)
    {
        Vector3 camera = GameEngine.m_CameraMain.transform.position;
        // world units per screen pixel at the current zoom: the inverse pixels-to-units factor
        // scaled by the current orthographic size over the default size.
        float unitsPerPixel = PixelPerfectCamera.inversePixelsToUnits * GameEngine.m_CameraMain.orthographicSize / PixelPerfectCamera.defaultCameraSize;
        // a grid cell is taken as a world position: subtract the camera position, divide by units
        // per pixel and add half the screen; with the camera at x 3, 0.01 units per pixel and a
        // 1280-wide screen, gridX 0 lands at (0 - 3) / 0.01 + 640 = 340.
        return (int)((gridX - camera.x) / unitsPerPixel + Screen.width * 0.5f) + " " + (int)((gridY - camera.y) / unitsPerPixel + Screen.height * 0.5f);
    }

    // map editor, grid 7x7, into design mode with two bodies 6 cells apart
    static void designWideMachine(Session s)
    {
        openMapEditor(s);
        // Run Simulation from the editor is what leads into design mode.
        s.run("click MapEditorButtonEvent.OnClickGrid7x7", "click MapEditorButtonEvent.OnClickRunSimulation", "frames 5");
        // cells (0, 0) and (6, 0) span the full 7-cell width, which is why this machine does not
        // fit into a 5x5 map later on.
        s.run("click MenuButtonEvent.OnClickItemBody", "frames 5", "touch " + designCell(0, 0), "touch " + designCell(6, 0), "frames 3");
    }

    static string creationState()
    {
        // stateName gives the name of the field that holds the current state, such as
        // "m_stateSaveConfirmed".
        return GamePlayer.stateName(typeof(CustomCreationDesignedSelectionSystem), creations, creations.m_stateMachine.m_currentState);
    }

    static string editorState()
    {
        return GamePlayer.stateName(typeof(MapEditorSystem), editor, editor.m_stateMachine.m_currentState);
    }

    [Fact]
    public void mapEditorPlacesMovesRotatesAndRemovesAndTheMapIsKeptAcrossARestart()
    {
        Session s = start();
        finishAllLevels();
        openMapEditor(s);
        Assert.Contains("game: m_stateMapEditor", s.run("state"));
        // the 13x13 button is one of the grid sizes on offer.
        Assert.Contains("button Button_Grid13x13", s.run("screen"));

        s.run("click MapEditorButtonEvent.OnClickGrid9x9", "frames 2");
        Assert.Equal(9, GameEngine.m_designerSystem.m_mapWidth);
        // the chosen grid button takes the active sprite.
        Assert.Same(editor.m_GUI.m_sprite_button_grid_active, editor.m_GUI.m_prefabGUI.transform.FindChild("Button_Grid9x9").GetComponent<UnityEngine.UI.Image>().sprite);

        // a swipe up from the item display drops the selected item and the finger carries it
        s.run("click MapEditorButtonEvent.OnClickItemTerrain", "frames 2", "drag 640 250 400 450", "frames 3");
        s.run("click MapEditorButtonEvent.OnClickItemPeople", "frames 2", "drag 640 250 550 450", "frames 3");
        s.run("click MapEditorButtonEvent.OnClickRescuePoint", "frames 2", "drag 640 250 700 450", "frames 3");
        // platform objects first take a touch at (1000, 250) and 40 frames before the item is
        // dragged up.
        s.run("click MapEditorButtonEvent.OnClickPlatformObjects", "frames 2", "touch 1000 250", "frames 40", "drag 640 250 850 450", "frames 3");
        // one type for each placed item, in the order they were placed.
        Assert.Equal(new List<int> { 10000, 8000, 20000, 9102 }, editor.m_objPrimaryTypes);

        GameObject terrain = editor.m_mapObjects[0], person = editor.m_mapObjects[1];
        Vector3 terrainAt = terrain.transform.position;
        // dragging the terrain up to (300, 600) lifts it by more than 3 world units.
        s.run("click MapEditorButtonEvent.OnClickMove", "drag " + screenPoint(terrainAt) + " 300 600", "frames 2");
        Assert.True(terrain.transform.position.y > terrainAt.y + 3f);

        Vector3 personAt = GameEngine.m_CameraMain.WorldToScreenPoint(person.transform.position);
        // a drag from 20 pixels right of the person to 20 pixels above it is a quarter turn, so z
        // becomes 90 degrees, checked to one decimal place.
        s.run("click MapEditorButtonEvent.OnClickRotate", "drag " + (int)(personAt.x + 20) + " " + (int)personAt.y + " " + (int)personAt.x + " " + (int)(personAt.y + 20), "frames 2");
        Assert.Equal(90f, person.transform.rotation.eulerAngles.z, 1);

        // removing the fourth item leaves the first three, and the editor stays in its pre-remove
        // state, ready for the next removal.
        s.run("click MapEditorButtonEvent.OnClickDestroyComponent", "touch " + screenPoint(editor.m_mapObjects[3].transform.position), "frames 2");
        Assert.Equal(new List<int> { 10000, 8000, 20000 }, editor.m_objPrimaryTypes);
        Assert.Equal("m_statePreRemoveObject", editorState());

        Vector3 movedTerrain = terrain.transform.position;
        s.restart();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        openMapEditor(s);
        // grid size, types, the moved position and the rotation are all read back from saved data.
        Assert.Equal(9, editor.m_mapWidth);
        Assert.Equal(new List<int> { 10000, 8000, 20000 }, editor.m_objPrimaryTypes);
        Assert.Equal(movedTerrain, editor.m_mapObjects[0].transform.position);
        Assert.Equal(90f, editor.m_mapObjects[1].transform.rotation.eulerAngles.z, 1);
    }

    [Fact]
    public void equalSlidesMoveTheMapEditorsViewEqually()
    {
        Session s = start();
        openMapEditor(s);
        float x0 = GameEngine.m_CameraMain.transform.position.x;
        // two equal 10-pixel drags in a row.
        s.run("drag 640 600 650 600", "frames 5");
        float x1 = GameEngine.m_CameraMain.transform.position.x;
        s.run("drag 640 600 650 600", "frames 5");
        float x2 = GameEngine.m_CameraMain.transform.position.x;
        Assert.NotEqual(x0, x1);
        // the camera moves both times, and by the same distance to three decimal places.
        Assert.Equal(x1 - x0, x2 - x1, 3);
    }

    [Fact]
    public void theMapIsPlayedInASimulationAndTheEditorComesBackWithIt()
    {
        Session s = start();
        finishAllLevels();
        openMapEditor(s);
        s.run("click MapEditorButtonEvent.OnClickItemPeople", "frames 2", "drag 640 250 550 450", "frames 3");
        s.run("click MapEditorButtonEvent.OnClickRescuePoint", "frames 2", "drag 640 250 700 450", "frames 3");

        s.run("click MapEditorButtonEvent.OnClickRunSimulation", "frames 5");
        // the editor's objects are written into the map editor world's level data, one person's
        // type and one rescue position, and the editor itself is emptied.
        Assert.Contains("game: m_stateDesignMode", s.run("state"));
        LevelSystem map = GameEngine.m_worldLevelSystem.m_worldLevels[(int)GameEngine.WORLD_TYPES.WORLD_MAP_EDITOR_LEVEL];
        Assert.Equal(new List<int> { 8000 }, map.m_bioPrimaryTypes[0]);
        Assert.Single(map.m_rescuePositions[0]);
        Assert.Empty(editor.m_mapObjects);

        // in design mode Run Simulation starts the simulation, and its button shows.
        s.run("click MenuButtonEvent.OnClickRunSimulation", "frames 30");
        Assert.Contains("game: m_stateRunSimulation", s.run("state"));
        Assert.Contains("button Button_Simulation", s.run("screen"));

        s.run("click MapEditorButtonEvent.OnClickRunSimulation", "frames 5");
        Assert.Contains("game: m_stateMapEditor", s.run("state"));
        // coming back, the editor rebuilds its objects from that level data.
        Assert.Equal(new List<int> { 8000, 20000 }, editor.m_objPrimaryTypes);
    }

    [Fact]
    public void anIslandSoldForRealMoneyGoesToTheStoreAndStaysLockedWhenUnpaid()
    {
        Session s = start();
        s.run("click LevelSelectionButtonEvents.OnClickMapEditorShortcut", "frames 5");
        // map editor island 2 is locked, and its label shows the store's default price text.
        Assert.False(GameEngine.m_worldLevelSystem.m_mapEditorLevelsUnlocked[2]);
        Text label = GameEngine.m_worldLevelSystem.m_islandObjects[2].transform.FindChild("LevelIndicator").FindChild("TextCanvas").FindChild("MoneyText").GetComponent<Text>();
        Assert.Contains(StoreIAP.DEFAULT_PRICE_TEXT, label.text);

        touchIsland(s, 2);
        // touching it asks the store for that island's item; with no payment it stays locked and
        // level selection remains.
        Assert.Equal(GameEngine.m_worldLevelSystem.getWorldIslandType(2), GameEngine.m_storeIAP.m_store.m_lastRequestedItem);
        Assert.Contains("game: m_stateLevelSelection", s.run("state"));
        Assert.False(GameEngine.m_worldLevelSystem.m_mapEditorLevelsUnlocked[2]);

        s.restart();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        // the island is still locked after a restart.
        Assert.False(GameEngine.m_worldLevelSystem.m_mapEditorLevelsUnlocked[2]);
    }

    [Fact]
    public void aDesignedMachineIsSavedOverwrittenAndLoadedBack()
    {
        Session s = start();
        finishAllLevels();
        designWideMachine(s);
        Assert.Equal(2, GameEngine.m_designerSystem.m_designedObjects.Count);

        // save, then confirm the action on the selected slot 0.
        s.run("click MenuButtonEvent.OnClickCustomDesignSave", "frames 5", "click CustomCreationGUI(Clone):CustomCreationDesignButtonEvents.OnClickAction", "frames 5");
        Assert.Equal("m_stateSaveConfirmed", creationState());
        Assert.Contains("Saving Data", s.run("screen"));
        // after 100 frames the save completes, and slot 0 holds both bodies.
        s.run("frames 100");
        Assert.Equal("m_stateSaveCompleted", creationState());
        Assert.Contains("File Saved!", s.run("screen"));
        Assert.Equal(2, creations.m_creationObjects[0].m_dataObjects.Count);

        // a third body, then the same slot again: the overwrite prompt
        s.run("click PromptFileSavedGUI(Clone):PromptFileSavedButtonEvents.OnClickYes", "click CustomCreationGUI(Clone):CustomCreationDesignButtonEvents.OnClickQuit", "frames 2");
        s.run("click MenuButtonEvent.OnClickItemBody", "frames 5", "touch " + designCell(3, 0), "frames 3");
        s.run("click MenuButtonEvent.OnClickCustomDesignSave", "frames 5", "click CustomCreationGUI(Clone):CustomCreationDesignButtonEvents.OnClickAction", "frames 5");
        Assert.Equal("m_stateSavePrompt", creationState());
        Assert.Contains("Overwrite File?", s.run("screen"));
        // after the overwrite slot 0 holds all three bodies.
        s.run("click PromptSaveGUI(Clone):PromptSaveButtonEvents.OnClickYes", "frames 100");
        Assert.Equal(3, creations.m_creationObjects[0].m_dataObjects.Count);
        s.run("click PromptFileSavedGUI(Clone):PromptFileSavedButtonEvents.OnClickYes", "click CustomCreationGUI(Clone):CustomCreationDesignButtonEvents.OnClickQuit", "frames 2");

        // the trash empties design mode, so the load below has to restore the three bodies from
        // the slot.
        s.run("click MenuButtonEvent.OnClickTrash", "frames 2");
        Assert.Empty(GameEngine.m_designerSystem.m_designedObjects);
        s.run("click MenuButtonEvent.OnClickCustomDesignLoad", "frames 5", "click CustomCreationGUI(Clone):CustomCreationDesignButtonEvents.OnClickAction", "frames 5");
        // after loading, the creation state machine is idle and its screen is closed.
        Assert.Equal("m_stateIdle", creationState());
        Assert.Equal(3, GameEngine.m_designerSystem.m_designedObjects.Count);
        Assert.Equal(0, GameEngine.m_designerSystem.getMapDataAt(6, 0));
        Assert.DoesNotContain("CustomCreationGUI", s.run("screen"));
    }

    [Fact]
    public void savingWithNothingDesignedShowsTheNothingToSavePrompt()
    {
        Session s = start();
        openMapEditor(s);
        s.run("click MapEditorButtonEvent.OnClickRunSimulation", "frames 5");
        s.run("click MenuButtonEvent.OnClickCustomDesignSave", "frames 5", "click CustomCreationGUI(Clone):CustomCreationDesignButtonEvents.OnClickAction", "frames 5");
        // with no designed object the save stops at a prompt, and slot 0 stays empty.
        Assert.Equal("m_statePromptNoObjectToSave", creationState());
        Assert.Contains("No Object to Save.", s.run("screen"));
        Assert.Empty(creations.m_creationObjects[0].m_dataObjects);

        s.run("click PromptNoObjectToSaveGUI(Clone):PromptNoObjectToSaveButtonEvents.OnClickYes", "frames 2");
        // confirming the prompt returns to the save state and hides the prompt.
        Assert.Equal("m_stateSave", creationState());
        Assert.DoesNotContain("No Object to Save.", s.run("screen"));
    }

    [Fact]
    public void aSavedMachineSurvivesARestartAndDoesNotLoadIntoASmallerMap()
    {
        Session s = start();
        finishAllLevels();
        designWideMachine(s);
        // 110 frames cover the 100 that a save takes to complete.
        s.run("click MenuButtonEvent.OnClickCustomDesignSave", "frames 5", "click CustomCreationGUI(Clone):CustomCreationDesignButtonEvents.OnClickAction", "frames 110");

        s.restart();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        Assert.Equal(2, creations.m_creationObjects[0].m_dataObjects.Count);
        // the saved creation keeps its two bodies and the 7-cell width of its map.
        Assert.Equal(7, creations.m_creationObjects[0].m_mapWidth);

        openMapEditor(s);
        s.run("click MapEditorButtonEvent.OnClickGrid5x5", "click MapEditorButtonEvent.OnClickRunSimulation", "frames 5");
        s.run("click MenuButtonEvent.OnClickCustomDesignLoad", "frames 5", "click CustomCreationGUI(Clone):CustomCreationDesignButtonEvents.OnClickAction", "frames 5");
        // a 7-wide machine does not fit the 5x5 map, so nothing is loaded.
        Assert.Equal("m_statePromptNotEnoughSpace", creationState());
        Assert.Contains("Not enough space", s.run("screen"));
        Assert.Empty(GameEngine.m_designerSystem.m_designedObjects);

        // confirming goes back to the load state and hides the prompt.
        s.run("click PromptNotEnoughSpaceGUI(Clone):PromptNotEnoughSpaceButtonEvents.OnClickYes", "frames 2");
        Assert.Equal("m_stateLoad", creationState());
        Assert.DoesNotContain("Not enough space", s.run("screen"));
    }

    [Fact]
    public void threeOfTheFiveSlotsAreOpenAndALockedSlotBoughtUnpaidStaysLocked()
    {
        Session s = start();
        // the slot list is static, shared by every instance and test.
        Assert.Equal(new List<bool> { true, true, true, false, false }, CustomCreationDesignedSelectionSystem.m_bUnlockedSlots);
        // item 70004 maps to slot 4, and 70005 to no slot at all.
        Assert.Equal(4, creations.getSlotIndexByItemType(70004));
        Assert.Equal(-1, creations.getSlotIndexByItemType(70005));
        // indexes outside the five slots unlock nothing, so the count stays at 3.
        creations.unlockSlot(5);
        creations.unlockSlot(-1);
        Assert.Equal(3, CustomCreationDesignedSelectionSystem.m_bUnlockedSlots.FindAll(b => b).Count);

        openMapEditor(s);
        s.run("click MapEditorButtonEvent.OnClickRunSimulation", "frames 5", "click MenuButtonEvent.OnClickCustomDesignSave", "frames 5");
        // the touch and 60 frames move the selection to slot 3, the first locked one, which offers
        // a Buy button.
        s.run("touch 1180 250", "frames 60");
        Assert.Equal(3, creations.m_currentSelection);
        Assert.Contains("button Button_Buy", s.run("screen"));
        s.run("click CustomCreationGUI(Clone):CustomCreationDesignButtonEvents.OnClickBuyWithRealMoney", "frames 2");
        // the buy requests item 70003 for slot 3; without payment the slot stays locked.
        Assert.Equal(70003, GameEngine.m_storeIAP.m_store.m_lastRequestedItem);
        Assert.False(CustomCreationDesignedSelectionSystem.m_bUnlockedSlots[3]);

        // an empty slot loads as an empty creation of its own index
        CustomCreationDataObject empty = GameEngine.loadLocalData_CustomCreation(4);
        Assert.Equal(4, empty.m_slotIndex);
        Assert.Empty(empty.m_dataObjects);
    }

    [Fact]
    public void aBlueprintBuiltIntoDesignModeAndSavedComesBackTheSame()
    {
        Session s = start();
        openMapEditor(s);
        s.run("click MapEditorButtonEvent.OnClickRunSimulation", "frames 5");
        CustomCreationDataObject blueprint = BluePrintDatabaseSystem.getDemoBluePrint(5300);
        // the blueprint is built into design mode and then read back from the designed objects.
        CustomCreationDesignedSelectionSystem.buildCustomCreationFromBluePrint(blueprint);
        CustomCreationDataObject built = CustomCreationDesignedSelectionSystem.createBluePrintFromDesignedObjects();
        // the comparison is by cell, type and direction, ignoring order.
        Assert.Equal(describe(blueprint.m_dataObjects), describe(built.m_dataObjects));
        Assert.Equal(blueprint.m_controllerPairs.Count, built.m_controllerPairs.Count);

        // the copy is saved to slot 2, then reloaded after a restart; controller pairs, map size
        // and tracking values must all match.
        built.m_slotIndex = 2;
        GameEngine.saveLocalData_CustomCreation(built);
        s.restart();
        s.run("frames 5", "click GameInitLanguageButtonEvents.OnClickButtonPlay", "frames 400");
        CustomCreationDataObject loaded = GameEngine.loadLocalData_CustomCreation(2);
        Assert.Equal(describe(built.m_dataObjects), describe(loaded.m_dataObjects));
        Assert.Equal(describe(built.m_controllerPairs), describe(loaded.m_controllerPairs));
        Assert.Equal(new[] { built.m_mapWidth, built.m_mapHeight, built.m_trackingX, built.m_trackingY }, new[] { loaded.m_mapWidth, loaded.m_mapHeight, loaded.m_trackingX, loaded.m_trackingY });
    }

    [Fact]
    public void aMapOfAnUnknownSizeOpensAndIsSavedAs5x5()
    {
        Session s = start();
        LevelSystem map = GameEngine.m_worldLevelSystem.m_worldLevels[(int)GameEngine.WORLD_TYPES.WORLD_MAP_EDITOR_LEVEL];
        // 6 is none of the grid sizes the editor's buttons offer (5, 7, 9, 13).
        map.m_mapWidths[0] = 6;
        map.m_mapHeights[0] = 6;
        // the rescue point at (2, 1) also lies inside a 5x5 map.
        map.m_rescuePositions[0].Add(new Vector3(2, 1, 0));
        map.m_rescueRotations[0].Add(Quaternion.identity);
        openMapEditor(s);
        Assert.Equal(5, editor.m_mapWidth);
        Assert.Equal(5, GameEngine.m_designerSystem.m_mapWidth);
        Assert.Equal(5, map.m_mapHeights[0]);
        // the stored map entry is rewritten with the new size, 5 by 5.
        Assert.StartsWith("5,5", PlayerPrefs.GetString("customMap_1_0"));
        // the map's rescue point is opened in the editor and saved with the new size, not lost
        Assert.Equal(new List<int> { 20000 }, editor.m_objPrimaryTypes);
        Assert.Single(map.m_rescuePositions[0]);
    }

    /// <summary>
    /// entries are sorted, so two lists holding the same objects in any order describe alike.
    /// </summary>
    static string describe(List<PhysicsDataObject> objects)
    {
        List<string> parts = new List<string>();
        foreach (PhysicsDataObject o in objects) parts.Add(o.m_gridX + "," + o.m_gridY + "," + o.m_primaryBodyType + "," + o.m_direction);
        parts.Sort();
        return string.Join(";", parts);
    }

    /// <summary>
    /// not sorted, so the order of the pairs has to match too.
    /// </summary>
    static string describe(List<ControllerSystem.ControllerPair> pairs)
    {
        List<string> parts = new List<string>();
        foreach (ControllerSystem.ControllerPair p in pairs) parts.Add(p.m_btnName + "," + p.m_operationID + "," + p.m_gridX + "," + p.m_gridY);
        return string.Join(";", parts);
    }
}
