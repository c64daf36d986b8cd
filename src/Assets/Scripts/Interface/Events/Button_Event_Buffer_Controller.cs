using UnityEngine;

public class CustomCreationDesignStateMachine
{
    public static void state_idle_entry(Object buffer)
    {
    }

    public static void state_idle_exec(Object buffer)
    {
    }

    public static void state_idle_exit(Object buffer)
    {
    }

    public static void state_load_entry(Object buffer)
    {
        GameEngine.m_customCreationSystem.setCurrentSelectionCategory(0);//Objects Category
        GameEngine.m_customCreationSystem.destroyItemDisplayList();
        GameEngine.m_customCreationSystem.createCustomCreationTypes();
        GameEngine.m_customCreationSystem.createItemDisplayList();
        GameEngine.m_customCreationSystem.updateAllUnlockedItems();
        GameEngine.m_customCreationSystem.updateGUIDisplay();
        GameEngine.m_customCreationSystem.m_GUI.displayButtonLoad();
        GameEngine.m_customCreationSystem.m_GUI.showCloseButton();
        GameEngine.m_customCreationSystem.showGUI();
    }

    public static void state_load_exec(Object buffer)
    {
    }

    public static void state_load_exit(Object buffer)
    {
    }

    public static void state_save_entry(Object buffer)
    {
        GameEngine.m_customCreationSystem.setCurrentSelectionCategory(0);//Objects Category
        GameEngine.m_customCreationSystem.destroyItemDisplayList();
        GameEngine.m_customCreationSystem.createCustomCreationTypes();
        GameEngine.m_customCreationSystem.createItemDisplayList();
        GameEngine.m_customCreationSystem.updateAllUnlockedItems();
        GameEngine.m_customCreationSystem.updateGUIDisplay();
        GameEngine.m_customCreationSystem.m_GUI.showItemFrame();
        GameEngine.m_customCreationSystem.m_GUI.showCloseButton();
        GameEngine.m_customCreationSystem.m_GUI.displayButtonSave();
    }

    public static void state_save_exec( Object buffer )
    {
    }

    public static void state_save_exit( Object buffer )
    {
    }

    public static void state_save_prompt_entry( Object buffer )
    {
        PromptSaveGUISystem promptSaveGUI = new PromptSaveGUISystem(GameEngine.m_CameraSecondary);
        promptSaveGUI.createGUIPrefab();
        promptSaveGUI.showGUI();
        float x = 1.75f;
        Vector3 position = new Vector3(PixelPerfectCamera.nativeHalfResolution.x, PixelPerfectCamera.nativeResolution.y - x * 2f, -80f);
        position = PixelPerfectCamera.toWorldPosition(position);
        promptSaveGUI.setPosition(position);
        GameEngine.m_customCreationSystem.m_GUI.hideCloseButton();
    }

    public static void state_save_prompt_exec( Object buffer )
    {
    }

    public static void state_save_prompt_exit( Object buffer )
    {
    }

    public static void state_prompt_not_enough_space_entry( Object buffer )
    {
        GameEngine.m_customCreationSystem.m_GUI.hideActionButton();
        GameEngine.m_customCreationSystem.m_GUI.hideCloseButton();
    }

    public static void state_prompt_not_enough_space_exec( Object buffer )
    {
    }

    public static void state_prompt_not_enough_space_exit( Object buffer )
    {
    }

    public static void state_prompt_no_object_to_save_entry( Object buffer )
    {
        PromptNoObjectToSaveGUISystem obj = new PromptNoObjectToSaveGUISystem(GameEngine.m_CameraSecondary);
        obj.createGUIPrefab();
        obj.showGUI();
        float x = 1.75f;
        Vector3 position = new Vector3(PixelPerfectCamera.nativeHalfResolution.x, PixelPerfectCamera.nativeResolution.y - x * 2f, -80f);
        position = PixelPerfectCamera.toWorldPosition(position);
        obj.setPosition(position);
        GameEngine.m_customCreationSystem.m_GUI.hideCloseButton();
    }

    public static void state_prompt_no_object_to_save_exec( Object buffer )
    {
    }

    public static void state_prompt_no_object_to_save_exit( Object buffer )
    {
    }

    public static void state_save_confirmed_entry( Object buffer )
    {
        GameEngine.saveLocalData_CustomCreation(
            new CustomCreationDataObject()
            {
                m_dataObjects = GameEngine.m_designerSystem.convertDesignedObjectsToPhysicsDataObjects(GameEngine.m_designerSystem.m_designedObjects),
                m_mapWidth = GameEngine.m_designerSystem.m_mapWidth,
                m_mapHeight = GameEngine.m_designerSystem.m_mapHeight,
                m_trackingX = GameEngine.m_cameraTrackingGridX,
                m_trackingY = GameEngine.m_cameraTrackingGridY,
                m_slotIndex = GameEngine.m_customCreationSystem.m_currentSelection,
                m_controllerPairs = GameEngine.m_controllerSystem.m_controllerPairs
            }
        );
        GameEngine.m_savingReminderSystem.clearChanges();
        GameEngine.m_customCreationSystem.m_GUI.hideActionButton();
        GameEngine.m_customCreationSystem.m_timer = GameEngine.m_customCreationSystem.m_duration;
        PromptSavingProgressGUISystem promptSavingProgressGUI = new PromptSavingProgressGUISystem(GameEngine.m_CameraSecondary);
        promptSavingProgressGUI.createGUIPrefab();
        promptSavingProgressGUI.showGUI();
        float x = 1.75f;
        Vector3 position = new Vector3(PixelPerfectCamera.nativeHalfResolution.x, PixelPerfectCamera.nativeResolution.y - x * 2f, -80f);
        position = PixelPerfectCamera.toWorldPosition(position);
        promptSavingProgressGUI.setPosition(position);
        GameEngine.m_customCreationSystem.m_promptSavingProgressGUI = promptSavingProgressGUI;
        GameEngine.m_customCreationSystem.m_GUI.hideCloseButton();
    }

    public static void state_save_confirmed_exec( Object buffer )
    {
        if (GameEngine.m_customCreationSystem.m_timer > 0)
        {
            GameEngine.m_customCreationSystem.m_timer--;
        }
        //0 ... duration-1, -1

        int beat = GameEngine.m_customCreationSystem.m_timer % 5;
        if (beat == 0) {
            string savingDataText = GameEngine.m_languageSystem.getSavingDataText();
            savingDataText = savingDataText + " ";
            int ndots = UnityEngine.Random.Range(1,4);
            for (int i = 0; i < ndots; i++)
            {
                savingDataText = savingDataText + ".";
            }
            GameEngine.m_customCreationSystem.m_promptSavingProgressGUI.m_prefabGUI.transform.FindChild("Text").GetComponent<UnityEngine.UI.Text>().text = savingDataText;
        }

        if (GameEngine.m_customCreationSystem.m_timer == 0)
        {
            if (GameEngine.m_stateMachine.m_currentState != GameEngine.m_stateSavingReminder) {
                GameEngine.m_designerSystem.setActiveEnabledAllDesignedObjects(false);
            }
            GameEngine.m_customCreationSystem.m_timer = -1;
        }
        else if (GameEngine.m_customCreationSystem.m_timer == -1)
        {
            GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateSaveCompleted, null);
        }
    }

    public static void state_save_confirmed_exit( Object buffer )
    {
        GameEngine.m_customCreationSystem.m_promptSavingProgressGUI.destroyGUI();
        GameEngine.m_customCreationSystem.m_promptSavingProgressGUI = null;
        int currentIndex = GameEngine.m_customCreationSystem.m_currentSelection;
        GameEngine.m_customCreationSystem.m_creationObjects[currentIndex].Clear();
        GameEngine.m_customCreationSystem.m_creationObjects[currentIndex] = GameEngine.loadLocalData_CustomCreation(currentIndex);

        GameEngine.m_customCreationSystem.destroyItemDisplayList();
        GameEngine.m_customCreationSystem.clearPreloadedPrefabs();
        GameEngine.m_customCreationSystem.preloadPrefabs();
        GameEngine.m_customCreationSystem.createCustomCreationTypes();
        GameEngine.m_customCreationSystem.createItemDisplayList();
        GameEngine.m_customCreationSystem.m_GUI.showItemFrame();
    }

    public static void state_save_completed_entry( Object buffer )
    {
        PromptFileSavedGUISystem promptFileSavedGUI = new PromptFileSavedGUISystem(GameEngine.m_CameraSecondary);
        promptFileSavedGUI.createGUIPrefab();
        promptFileSavedGUI.showGUI();
        float x = 1.75f;
        Vector3 position = new Vector3(PixelPerfectCamera.nativeHalfResolution.x, PixelPerfectCamera.nativeResolution.y - x * 2f, -80f);
        position = PixelPerfectCamera.toWorldPosition(position);
        promptFileSavedGUI.setPosition(position);
        GameEngine.m_customCreationSystem.m_GUI.hideCloseButton();

        GameEngine.m_audioSystem.playSaveCompleted();
    }

    public static void state_save_completed_exec( Object buffer )
    {
    }

    public static void state_save_completed_exit( Object buffer )
    {
        GameEngine.m_designerSystem.setActiveEnabledAllDesignedObjects(true);
    }

    public static void state_close_entry( Object buffer )
    {
        if (GameEngine.m_stateMachine.m_currentState != GameEngine.m_stateSavingReminder) {
            GameEngine.m_menuGUISystem.showMenuForDesignerState();
        }

        GameEngine.m_customCreationSystem.destroyItemDisplayList();
        GameEngine.m_customCreationSystem.hideGUI();
        GameEngine.m_customCreationSystem.m_stateMachine.changeState(GameEngine.m_customCreationSystem.m_stateIdle, null);
        GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle,null);
        if (GameEngine.m_worldLevelSystem.m_currentWorld == 1) {
            GameEngine.m_mapEditorSystem.m_GUI.showSimulationButtonOnly();
        }
    }

    public static void state_close_exec(Object buffer)
    {
    }

    public static void state_close_exit(Object buffer)
    {
    }
}

public class CustomPolygon : MonoBehaviour
{
    public int m_nVertices = 0;
    public int m_nIndices = 0;
    public int m_nMaterials = 0;

    public void createPolygon(
        int nVertices,
        int nIndices,
        int nMaterials,
        Vector3[] vertices,
        int[] indices,
        Vector2[] uvCoords,
        Material[] materials
    )
    {
        m_nVertices = nVertices;
        m_nIndices = nIndices;
        m_nMaterials = nMaterials;

        Mesh msh = new Mesh();
        msh.vertices = vertices;
        msh.triangles = indices;
        msh.uv = uvCoords;
        msh.RecalculateNormals();
        msh.RecalculateBounds();

        var mr = gameObject.AddComponent(typeof(MeshRenderer)) as MeshRenderer;
        mr.materials = materials;

        var mf = gameObject.AddComponent(typeof(MeshFilter)) as MeshFilter;
        mf.mesh = msh;
    }

    public void createPolygon(
        int nVertices,
        int nIndices,
        int nMaterials,
        Vector3[] vertices,
        int[] indices,
        Color[] colors,
        Material[] materials
    )
    {
        m_nVertices = nVertices;
        m_nIndices = nIndices;
        m_nMaterials = nMaterials;

        Mesh msh = new Mesh();
        msh.vertices = vertices;
        msh.triangles = indices;
        msh.colors = colors;
        msh.RecalculateNormals();
        msh.RecalculateBounds();

        var mr = gameObject.AddComponent(typeof(MeshRenderer)) as MeshRenderer;
        mr.materials = materials;

        var mf = gameObject.AddComponent(typeof(MeshFilter)) as MeshFilter;
        mf.mesh = msh;
    }
}

public class DemoButtonEvents : MonoBehaviour
{
    public void OnClickDemo()
    {
        GameEngine.m_demoSystem.loadDemo();
    }

    public void OnClickReset()
    {
        GameEngine.m_demoSystem.runDemoForInteraction();
    }

    public void OnClickQuit()
    {
        GameEngine.m_worldLevelSystem.unloadLevel();

        GameEngine.m_demoSystem.m_stateMachine.changeState(GameEngine.m_demoSystem.m_stateIdle, null);
        GameEngine.m_controllerSystem.m_stateMachine.changeState(GameEngine.m_controllerSystem.m_stateIdle, null);
        GameEngine.m_controllerSystem.removeAllControllers();
        GameEngine.m_demoSystem.m_GUI.destroyGUI();
        GameEngine.m_designerSystem.destroyDesignGrids();
        GameEngine.m_narratorSystem.hideNarrator();
        GameEngine.m_tutorialSystem.m_promptSelectionGuide.destroyGUI();
        GameEngine.m_tutorialSystem.m_promptControllerGuide.destroyGUI();

        if (!GameEngine.m_demoSystem.m_bReturnToPreviousLevel) {
            GameEngine.m_worldLevelSystem.setWorld(GameEngine.m_demoSystem.m_prevWorld);
            GameEngine.m_worldLevelSystem.setLevel(GameEngine.m_demoSystem.m_prevLevel);
            GameEngine.m_designerSystem.m_stateMachine.changeState(GameEngine.m_designerSystem.m_stateIdle, null);
            GameEngine.m_stateMachine.changeState(GameEngine.m_statePreLevelSelection, null);
            GameEngine.m_worldLevelSystem.unloadLevel();
        } else {
            GameEngine.m_firstTouchCameraPosition = GameEngine.m_defaultDesignCameraPosition;
            GameEngine.m_cameraTrackingTarget = null;
            GameEngine.m_worldLevelSystem.unloadLevel();
            GameEngine.m_worldLevelSystem.setWorld( GameEngine.m_demoSystem.m_prevWorld);
            GameEngine.m_worldLevelSystem.setLevel( GameEngine.m_demoSystem.m_prevLevel);
            GameEngine.m_worldLevelSystem.loadLevel();
            GameEngine.m_worldLevelSystem.loadLevelDesignGrids();
            CustomCreationDesignedSelectionSystem.buildCustomCreationFromBluePrint(GameEngine.m_demoSystem.m_prevBluePrint);

            GameEngine.m_stateMachine.changeState(GameEngine.m_stateDesignMode, null);

            if (GameEngine.m_worldLevelSystem.m_currentWorld == 1 && GameEngine.m_stateMachine.m_currentState == GameEngine.m_stateDesignMode) {
                GameEngine.m_mapEditorSystem.m_GUI.showSimulationButtonOnly();
            }

            GameEngine.m_bAllowDesignPlaceNewObject = true;
            GameEngine.m_bAllowDesignRotateObject = true;
            GameEngine.m_bAllowControllerTrigger = true;
        }
    }
}

public class DemoGUISystem
{
    public GameObject m_prefabGUI;

    public DemoGUISystem()
    {
    }

    public void createGUIPrefab()
    {
        GameObject prefab = Resources.Load<GameObject>("DemoGUI");
        m_prefabGUI = GameObject.Instantiate(prefab);
        m_prefabGUI.transform.position = Vector3.zero;
        m_prefabGUI.transform.rotation = Quaternion.identity;
        Canvas canvas = m_prefabGUI.GetComponent<Canvas>();
        canvas.worldCamera = GameEngine.m_CameraSecondary;
        setupGUIPosition();
    }

    public void setupGUIPosition()
    {
        float gridWidth = 1.75f;
        float gridHeight = 1.75f;
        Transform guiCanvas = m_prefabGUI.transform;
        float posX = -PixelPerfectCamera.nativeHalfResolution.x + gridWidth * 0.5f;
        float posY = -PixelPerfectCamera.nativeHalfResolution.y + gridHeight * 0.5f;
        guiCanvas.GetComponent<RectTransform>().position = new Vector3(posX, posY, -25f);
        if (GameEngine.m_system_screen_use_mode == 1) {
            Vector3 demoButtonPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - gridWidth * 0.5f, gridHeight * 1f, -50f);
            guiCanvas.FindChild("Button_Demo").GetComponent<RectTransform>().localPosition = demoButtonPos;
        } else if (GameEngine.m_system_screen_use_mode == 10) {
            Vector3 demoButtonPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - gridWidth * 0.5f, gridHeight * 0.4f, -50f);
            guiCanvas.FindChild("Button_Demo").GetComponent<RectTransform>().localPosition = demoButtonPos;
        } else if (GameEngine.m_system_screen_use_mode == 100) {
            Vector3 demoButtonPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - gridWidth * 0.5f, gridHeight * 0.6f, -50f);
            guiCanvas.FindChild("Button_Demo").GetComponent<RectTransform>().localPosition = demoButtonPos;
        }

        Vector3 resetButtonPos = new Vector3(gridWidth * 0.3f, PixelPerfectCamera.nativeResolution.y - gridHeight * 2f, 0f);
        guiCanvas.FindChild("Button_Reset").GetComponent<RectTransform>().localPosition = resetButtonPos;

        Vector3 closeButtonPos = new Vector3(PixelPerfectCamera.nativeResolution.x - gridWidth * 1.2f, PixelPerfectCamera.nativeResolution.y - gridHeight * 1.1f, 0f);
        guiCanvas.FindChild("Button_Quit").GetComponent<RectTransform>().localPosition = closeButtonPos;

        Vector3 backgroundPos = new Vector3(PixelPerfectCamera.nativeHalfResolution.x - gridWidth * 0.5f, PixelPerfectCamera.nativeHalfResolution.y - gridHeight * 0.5f, 50f);
        guiCanvas.FindChild("Background").GetComponent<RectTransform>().localPosition = backgroundPos;
    }

    public void hideGUI()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.GetComponent<Canvas>().enabled = false;
    }

    public void hideCloseButton()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Button_Quit").GetComponent<UnityEngine.UI.Button>().enabled = false;
        guiCanvas.FindChild("Button_Quit").GetComponent<UnityEngine.UI.Image>().enabled = false;
    }

    public void showCloseButton()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Button_Quit").GetComponent<UnityEngine.UI.Button>().enabled = true;
        guiCanvas.FindChild("Button_Quit").GetComponent<UnityEngine.UI.Image>().enabled = true;
    }

    public void hideDemoButton()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Button_Demo").GetComponent<UnityEngine.UI.Button>().enabled = false;
        guiCanvas.FindChild("Button_Demo").GetComponent<UnityEngine.UI.Image>().enabled = false;
    }

    public void showDemoButton()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Button_Demo").GetComponent<UnityEngine.UI.Button>().enabled = true;
        guiCanvas.FindChild("Button_Demo").GetComponent<UnityEngine.UI.Image>().enabled = true;
    }

    public void hideResetButton()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Button_Reset").GetComponent<UnityEngine.UI.Button>().enabled = false;
        guiCanvas.FindChild("Button_Reset").GetComponent<UnityEngine.UI.Image>().enabled = false;
    }

    public void showResetButton()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Button_Reset").GetComponent<UnityEngine.UI.Button>().enabled = true;
        guiCanvas.FindChild("Button_Reset").GetComponent<UnityEngine.UI.Image>().enabled = true;
    }

    public void hideBackground()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Background").GetComponent<UnityEngine.UI.Image>().enabled = false;
    }

    public void showBackground()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.FindChild("Background").GetComponent<UnityEngine.UI.Image>().enabled = true;
    }

    public void showGUI()
    {
        if (m_prefabGUI == null)
            return;
        Transform guiCanvas = m_prefabGUI.transform;
        guiCanvas.GetComponent<Canvas>().enabled = true;
    }

    public void destroyGUI()
    {
        if (m_prefabGUI == null)
            return;

        GameObject.Destroy(m_prefabGUI.gameObject);
    }
}
