/*
 * Keeps the bindings between eight on-screen controller buttons and operations on placed physics
 * objects, and drives the controller editing UI. Each ControllerPair ties a button name to a
 * target object, an operation index and the grid cell the target sat in when it was bound; every
 * lookup, add and remove scans m_controllerPairs linearly. generateControllerInput edits a binding
 * and records undo steps, triggerControlEvent fires the targets bound to a pressed button, and the
 * display methods turn bindings into button sprites on objects and on the input panel.
 * loadResources must run before the constructor, which reads the static sprites, and Update
 * advances the controller state machine once per call.
 */
using UnityEngine;
using System.Collections.Generic;

public class ControllerSystem
{
    /// <summary>
    /// Values 0 and 1 match the operation index stored in a pair; the input panel treats index 0 as
    /// operation A and index 1 as operation B.
    /// </summary>
    public enum OperationID { OP_1 = 0, OP_2 = 1 };
    public const int TAP = 0;
    public const int UNTAP = 1;
    /// <summary>
    /// A value type, so code that edits a pair already in the list copies it out, changes the copy
    /// and writes it back by index, as addTriggerTarget and reattachControllerToAllObjects do.
    /// </summary>
    public struct ControllerPair
    {
        public string m_btnName;
        public PhysicsObject m_triggerTarget;
        public int m_operationID;
        /// <summary>
        /// The grid cell is copied from the target when the pair is created;
        /// reattachControllerToAllObjects and updateAllComponentControllerDisplay use it to find
        /// the object again.
        /// </summary>
        public int m_gridX;
        public int m_gridY;

        public ControllerPair(string btnName, PhysicsObject triggerTarget, int operationID, int gridX, int gridY)
        {
            m_btnName = btnName;
            m_triggerTarget = triggerTarget;
            m_operationID = operationID;
            m_gridX = gridX;
            m_gridY = gridY;
        }
    };

    //------prefabs------------------
    //btn
    public static Sprite m_prefab_btnUp;
    /// <summary>
    /// These static sprites stay null until loadResources runs; getButtonSprite hands them out by
    /// button name.
    /// </summary>
    public static Sprite m_prefab_btnDown;
    public static Sprite m_prefab_btnLeft;
    public static Sprite m_prefab_btnRight;
    public static Sprite m_prefab_btnA;
    public static Sprite m_prefab_btnB;
    public static Sprite m_prefab_btnX;
    public static Sprite m_prefab_btnY;


    public GameObject m_controllerGUI;
    public GameObject m_controllerControlPanel;
    public GameObject m_controllerInputPanelGUI;

    /// <summary>
    /// addTriggerTarget keeps at most one pair per target and operation, while one button name may
    /// appear in many pairs.
    /// </summary>
    public List<ControllerPair> m_controllerPairs;

    /// <summary>
    /// Operation index that generateControllerInput binds the chosen button to.
    /// </summary>
    public int m_controllerSelectedOperationID;
    /// <summary>
    /// Number of input channels that updateControllerInputPanelDisplay lays out; only 1 and 2 get a
    /// layout.
    /// </summary>
    public int m_controllerSelectedNumOfChannels;

    public int m_transitionTimer;
    public int m_transitionDuration;


    /// <summary>
    /// Each State holds entry, exec and exit callbacks taken from ControllerStateMachine.
    /// </summary>
    public State m_stateIdle;
    public State m_stateRunSimulation;
    public State m_statePreSelectParts;
    public State m_stateSelectParts;
    public State m_stateSelectOperation;
    public State m_stateSelectInput;
    public State m_stateDeleteInput;

    public StateMachine m_stateMachine;

    //------------------------------------------------------------------
    public ControllerSystem()
    {
        string btnName = string.Empty;

        // The scene must hold an object named ControllerGUI with a ControllerPanel child and a
        // ControllerInputPanel/PrimaryPanel path; if any is missing, the chained lookups below
        // throw.
        m_controllerGUI = GameObject.Find("ControllerGUI");

        m_controllerControlPanel = m_controllerGUI.transform.FindChild("ControllerPanel").gameObject;
        m_controllerInputPanelGUI = m_controllerGUI.transform.FindChild("ControllerInputPanel").transform.FindChild("PrimaryPanel").gameObject;
        
        m_controllerPairs = new List<ControllerPair>();

        m_controllerSelectedOperationID = 0;
        m_controllerSelectedNumOfChannels = 0;


        m_transitionTimer = 0;
        m_transitionDuration = 0;

        //-------------------State---------------------
        m_stateIdle = new State();
        m_stateIdle.m_lpfnEntry = ControllerStateMachine.state_idle_entry;
        m_stateIdle.m_lpfnExec = ControllerStateMachine.state_idle_exec;
        m_stateIdle.m_lpfnExit = ControllerStateMachine.state_idle_exit;

        m_stateRunSimulation = new State();
        m_stateRunSimulation.m_lpfnEntry = ControllerStateMachine.state_run_simulation_entry;
        m_stateRunSimulation.m_lpfnExec = ControllerStateMachine.state_run_simulation_exec;
        m_stateRunSimulation.m_lpfnExit = ControllerStateMachine.state_run_simulation_exit;



        m_statePreSelectParts = new State();
        m_statePreSelectParts.m_lpfnEntry = ControllerStateMachine.state_pre_selectParts_entry;
        m_statePreSelectParts.m_lpfnExec = ControllerStateMachine.state_pre_selectParts_exec;
        m_statePreSelectParts.m_lpfnExit = ControllerStateMachine.state_pre_selectParts_exit;

        m_stateSelectParts = new State();
        m_stateSelectParts.m_lpfnEntry = ControllerStateMachine.state_selectParts_entry;
        m_stateSelectParts.m_lpfnExec = ControllerStateMachine.state_selectParts_exec; 
        m_stateSelectParts.m_lpfnExit = ControllerStateMachine.state_selectParts_exit;

        m_stateSelectOperation = new State();
        m_stateSelectOperation.m_lpfnEntry = ControllerStateMachine.state_selectOperation_entry;
        m_stateSelectOperation.m_lpfnExec = ControllerStateMachine.state_selectOperation_exec; 
        m_stateSelectOperation.m_lpfnExit = ControllerStateMachine.state_selectOperation_exit;

        m_stateSelectInput = new State();
        m_stateSelectInput.m_lpfnEntry = ControllerStateMachine.state_selectInput_entry;
        m_stateSelectInput.m_lpfnExec = ControllerStateMachine.state_selectInput_exec;
        m_stateSelectInput.m_lpfnExit = ControllerStateMachine.state_selectInput_exit;

        m_stateDeleteInput = new State();
        m_stateDeleteInput.m_lpfnEntry = ControllerStateMachine.state_deleteInput_entry;
        m_stateDeleteInput.m_lpfnExec = ControllerStateMachine.state_deleteInput_exec;
        m_stateDeleteInput.m_lpfnExit = ControllerStateMachine.state_deleteInput_exit;

        //------------------StateMachine-----------------------
        m_stateMachine = new StateMachine();
        // The machine starts in idle with no previous state, and idle's entry callback runs once
        // here, so later exec calls run idle's exec until a state change.
        m_stateMachine.m_prevState = null;
        m_stateMachine.m_currentState = m_stateIdle;
        m_stateMachine.entry(null);

        // Buttons ControllerBtn0 to ControllerBtn7 get their sprites here; because the sprites are
        // static and filled by loadResources, that call must come first or the images get null
        // sprites.
        for (int i = 0; i < 8; i++)
        {
            btnName = "ControllerBtn" + i.ToString();
            m_controllerControlPanel.transform.FindChild(btnName).GetComponent<UnityEngine.UI.Image>().sprite = getButtonSprite(btnName);
        }
        
    }

    /// <summary>
    /// Loads the eight button sprites by name from a Resources folder; a name with no matching
    /// asset leaves its field null.
    /// </summary>
    public static void loadResources()
    {
        m_prefab_btnA = Resources.Load<Sprite>("btnA");
        m_prefab_btnB = Resources.Load<Sprite>("btnB");
        m_prefab_btnX = Resources.Load<Sprite>("btnX");
        m_prefab_btnY = Resources.Load<Sprite>("btnY");
        m_prefab_btnUp = Resources.Load<Sprite>("btnUp");
        m_prefab_btnDown = Resources.Load<Sprite>("btnDown");
        m_prefab_btnLeft = Resources.Load<Sprite>("btnLeft");
        m_prefab_btnRight = Resources.Load<Sprite>("btnRight");
    }
    
    /// <summary>
    /// Places the ControllerGUI root at the bottom-left corner of the native resolution (minus half
    /// width, minus half height) at z -4; it reads GameEngine.m_controllerSystem, so that instance
    /// must already exist.
    /// </summary>
    public static void setupControllerButtonPosition()
    {
        float panelOffset = 1.6f;
        float panelHalfHeight = 1.6f;
        Transform controllerPanelTransform = GameEngine.m_controllerSystem.m_controllerGUI.GetComponent<Transform>();
        float xpos = -PixelPerfectCamera.nativeHalfResolution.x ;
        float ypos = -PixelPerfectCamera.nativeHalfResolution.y;
        controllerPanelTransform.GetComponent<RectTransform>().position = new Vector3(xpos, ypos, -4.0f);

    }

    /// <summary>
    /// Empties every binding; object indicators are not refreshed here.
    /// </summary>
    public void removeAllControllers()
    {
        m_controllerPairs.Clear();
    }

    /// <summary>
    /// True when some pair has this button name and this target, the target being compared with ==.
    /// </summary>
    public bool checkControllerExists(string btnName, PhysicsObject triggerTarget)
    {
        for (int i = 0; i < m_controllerPairs.Count; i++)
        {
            if (m_controllerPairs[i].m_btnName == btnName)
            {

                if (m_controllerPairs[i].m_triggerTarget == triggerTarget)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Same search keyed by operation index instead of button name.
    /// </summary>
    public bool checkControllerExists(int operationID, PhysicsObject triggerTarget)
    {
        for (int i = 0; i < m_controllerPairs.Count; i++)
        {

            if (m_controllerPairs[i].m_triggerTarget == triggerTarget)
            {
                if (m_controllerPairs[i].m_operationID == operationID)
                {
                    return true;
                }
            }
        }

        return false;
    }


    /// <summary>
    /// If this target already has a pair for this operation, that pair is rebound to btnName in
    /// place and keeps its stored grid cell; otherwise a new pair is appended with the target's
    /// current cell. Example: with (ControllerBtn4, obj, 0) present, adding (ControllerBtn6, obj,
    /// 0) leaves one pair (ControllerBtn6, obj, 0) and the count unchanged.
    /// </summary>
    public void addTriggerTarget(string btnName, PhysicsObject triggerTarget, int operationID)
    {
        for (int i = 0; i < m_controllerPairs.Count; i++)
        {
            if (m_controllerPairs[i].m_triggerTarget == triggerTarget)
            {
                if (m_controllerPairs[i].m_operationID == operationID)
                {
                    // Copy out, change and write back, because indexing a List of structs returns
                    // a copy.
                    ControllerPair pair = m_controllerPairs[i];
                    pair.m_btnName = btnName;
                    m_controllerPairs[i] = pair;

                    return;
                }
                
            }
        }

        m_controllerPairs.Add(new ControllerPair(btnName, triggerTarget, operationID, triggerTarget.m_gridX, triggerTarget.m_gridY));
        
    }

    /// <summary>
    /// Returns the index of the first pair with this operation and target, or -1 when there is
    /// none.
    /// </summary>
    public int getControllerPairIndex(int operationID, PhysicsObject triggerTarget)
    {
        for (int i = 0; i < m_controllerPairs.Count; i++)
        {
            if (m_controllerPairs[i].m_operationID == operationID)
            {
                if (m_controllerPairs[i].m_triggerTarget == triggerTarget)
                {
                    return i;
                }
            }
        }

        return -1;
    }

    public int getControllerPairIndex(string btnName, PhysicsObject triggerTarget)
    {
        for (int i = 0; i < m_controllerPairs.Count; i++)
        {
            if (m_controllerPairs[i].m_btnName == btnName)
            {
                if (m_controllerPairs[i].m_triggerTarget == triggerTarget)
                {
                    return i;
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// Removes every pair with this button and target; after RemoveAt, i is stepped back so the
    /// element that shifted into slot i is still checked.
    /// </summary>
    public void removeTriggerTarget(string btnName, PhysicsObject triggerTarget)
    {
        for (int i = 0; i < m_controllerPairs.Count; i++)
        {
            if(m_controllerPairs[i].m_btnName == btnName)
            {
                if (m_controllerPairs[i].m_triggerTarget == triggerTarget)
                {
                    m_controllerPairs.RemoveAt(i);
                    i--;
                }
            }
            
        }
    }

   

    /// <summary>
    /// Removes all pairs of the target whatever their button or operation, again stepping i back
    /// after each removal.
    /// </summary>
    public void removeTriggerTarget(PhysicsObject triggerTarget)
    {
        for (int i = 0; i < m_controllerPairs.Count; i++)
        {
                if (m_controllerPairs[i].m_triggerTarget == triggerTarget)
                {
                    m_controllerPairs.RemoveAt(i);
                    i--;
                }
            
        }
    }

    /// <summary>
    /// Gathers copies of the pairs whose stored cell equals the given one; when none match it
    /// returns null rather than an empty list, so callers must test for null.
    /// </summary>
    public List<ControllerPair> getAllControllerPairsAt(int gridX, int gridY)
    {
        List<ControllerPair> pairs = new List<ControllerPair>();

        for (int i = 0; i < m_controllerPairs.Count; i++)
        {
            if(m_controllerPairs[i].m_gridX == gridX)
            {
                if(m_controllerPairs[i].m_gridY == gridY)
                {
                    pairs.Add(m_controllerPairs[i]);

                    
                }
            }
        }

        if(pairs.Count > 0)
        {
            return pairs;
        }

        return null;

       

        
    }

    /// <summary>
    /// Every pair bound to the pressed button triggers its own target with its own operation, so
    /// one button can drive several objects; an unbound button does nothing.
    /// </summary>
    public void triggerControlEvent(string btnName)
    {
        for (int i = 0; i < m_controllerPairs.Count; i++)
        {
            if (m_controllerPairs[i].m_btnName == btnName)
            {
                
                    m_controllerPairs[i].m_triggerTarget.trigger(m_controllerPairs[i].m_operationID);
                
            }
        }
    }

    /// <summary>
    /// Resolves the object at the cell through the designer system and returns its pair for the
    /// operation. When there is no object or no such pair, it returns a placeholder with an empty
    /// name, a null target and zeros.
    /// </summary>
    public ControllerPair getControllerPairAt(int gridX, int gridY, int operationID)
    {
        ControllerPair pair = new ControllerPair(string.Empty, null, 0, 0, 0);
        
        PhysicsObject phyObject = GameEngine.m_designerSystem.findComponentAt(gridX, gridY);
        
        if(phyObject == null)
        {
            return pair;
        }

        for(int i = 0; i < m_controllerPairs.Count; i++)
        {
            if(m_controllerPairs[i].m_triggerTarget == phyObject)
            {
                if (m_controllerPairs[i].m_operationID == operationID)
                {
                    return m_controllerPairs[i];
                }
            }
        }

        return pair;
    }

    /// <summary>
    /// Drops every pair of this object for this operation, stepping i back after each removal.
    /// </summary>
    public void removeControllerIfOperationExists(PhysicsObject phyObject,int operationID)
    {
        for (int i = 0; i < m_controllerPairs.Count; i++)
        {
            if (m_controllerPairs[i].m_triggerTarget == phyObject)
            {
                if (m_controllerPairs[i].m_operationID == operationID)
                {
                    m_controllerPairs.RemoveAt(i);
                    i--;
                }
            }
        }
    }

    /// <summary>
    /// Binds controllerName to the selected operation of the object at the designer's selected
    /// cell. Example: the object has ControllerBtn4 on op 0 and ControllerBtn5 on op 1, and the
    /// user picks ControllerBtn4 for op 1. The button is already used, so both pairs are pushed as
    /// undo steps, the ControllerBtn4 pair is removed, and addTriggerTarget rebinds the op 1 pair
    /// to ControllerBtn4, leaving op 0 unbound.
    /// </summary>
    public void generateControllerInput(string controllerName)
    {
        DesignerSystem designerSystem = GameEngine.m_designerSystem;

        
        int gridX = designerSystem.m_selectedGridX;
        int gridY = designerSystem.m_selectedGridY;
        int operationID = m_controllerSelectedOperationID;

        PhysicsObject phyObject = designerSystem.findComponentAt(gridX, gridY);



        //check if the input is already assigned
                if (!checkControllerExists(controllerName, phyObject))
                {
                        //1.check if there is other controller (button) pair with the same operation as this operationID
                        //  if so, undo that first
                        

                        int actionType = UndoSystem.OPERATION_REMOVE_CONTROLLER;
                        // The undo step is recorded even when the operation was unbound, in which
                        // case it carries the placeholder pair from getControllerPairAt.
                        ControllerPair undo_pair = GameEngine.m_controllerSystem.getControllerPairAt(gridX, gridY, operationID);
                        designerSystem.m_undoSystem.addControllerStep(actionType, undo_pair);

                        //2.remove pair
                        removeControllerIfOperationExists(phyObject, operationID);

                        //3.configure new pair
                        addTriggerTarget(controllerName, phyObject, operationID);



                }
                else
                {

                    //1.undo this controller if exists, undo both controllers

                    int ia_actionType = UndoSystem.OPERATION_REMOVE_CONTROLLER;
                    // The index cannot be -1 here, since checkControllerExists just found a pair
                    // with this button and object.
                    int ia_index = getControllerPairIndex(controllerName, phyObject);
                    ControllerPair ia_undo_pair = m_controllerPairs[ia_index];
                    designerSystem.m_undoSystem.addControllerStep(ia_actionType, ia_undo_pair);

                    // When the target operation also holds a binding, that pair is recorded too,
                    // so undo can restore both bindings that this step changes.
                    if (checkControllerExists(operationID, phyObject))
                    {
                        //2.remove pair and undo ----------------------------------

                        int actionType = UndoSystem.OPERATION_REMOVE_CONTROLLER;
                        int index = getControllerPairIndex(operationID, phyObject);
                        ControllerPair undo_pair = m_controllerPairs[index];
                        designerSystem.m_undoSystem.addControllerStep(actionType, undo_pair);

                    }

                    //3.removeController

                    removeTriggerTarget(controllerName, phyObject);

                    //3.configure new pair

                    addTriggerTarget(controllerName, phyObject, operationID);


            

        }

        // The object's indicators are shown regardless of GameEngine.m_bControllerView.
        updateComponentControllerDisplay(phyObject, true);
    }

    /// <summary>
    /// Fixed mapping from button name to sprite: 0 right, 1 down, 2 left, 3 up, 4 A, 5 B, 6 Y, 7 X.
    /// Any other name gives null, which the display code treats as unbound.
    /// </summary>
    public Sprite getButtonSprite(string controllerName)
    {
        Sprite sprite = null;

        if (controllerName == "ControllerBtn0")
        {
            sprite = m_prefab_btnRight;
        }
        else if (controllerName == "ControllerBtn1")
        {
            sprite = m_prefab_btnDown;
        }
        else if (controllerName == "ControllerBtn2")
        {
            sprite = m_prefab_btnLeft;
        }
        else if (controllerName == "ControllerBtn3")
        {
            sprite = m_prefab_btnUp;
        }
        else if (controllerName == "ControllerBtn4")
        {
            sprite = m_prefab_btnA;
        }
        else if (controllerName == "ControllerBtn5")
        {
            sprite = m_prefab_btnB;
        }
        else if (controllerName == "ControllerBtn6")
        {
            sprite = m_prefab_btnY;
        }
        else if (controllerName == "ControllerBtn7")
        {
            sprite = m_prefab_btnX;
        }

        return sprite;
    }

    //------------------------------------------
    public void updateControllerInputPanelDisplay(PhysicsObject phyObject)
    {
        // Only 1 and 2 get a layout; any other value updates just the parts name label.
        int numOfInputs = GameEngine.m_controllerSystem.m_controllerSelectedNumOfChannels;

        // panelOffset places the two-input layout: input A at x = -1.6 × 1.75 = -2.8 and input B
        // at +2.8.
        float panelOffset = 1.6f;
        float panelHalfHeight = 1.6f;

       
            Vector3 NameTextPos = new Vector3(0.0f, 1.75f, -2.0f);
            Transform NameTextTransform = m_controllerInputPanelGUI.transform.FindChild("PartsName");
            NameTextTransform.GetComponent<RectTransform>().localPosition = NameTextPos;

            UnityEngine.UI.Text partsNameText = NameTextTransform.GetComponent<UnityEngine.UI.Text>();
            partsNameText.enabled = true;

            partsNameText.text = GameEngine.m_designerSystem.getObjectNameByType(phyObject.m_primaryType);

            GameEngine.m_languageSystem.setLanguageFont(partsNameText);

        if (numOfInputs == 1)
        { 
            Vector3 BtnInputTextPos = new Vector3(0.0f, 0.0f, -2.0f);
            Transform BtnInputTransform = m_controllerInputPanelGUI.transform.FindChild("BtnInputA");
            BtnInputTransform.GetComponent<RectTransform>().localPosition = BtnInputTextPos;

            UnityEngine.UI.Image btnInputImage = BtnInputTransform.GetComponent<UnityEngine.UI.Image>();
            btnInputImage.enabled = true;

            

            Sprite btnSprite = null;
            // Takes the sprite of the first pair found for this object, whatever its operation.
            for (int i = 0; i < GameEngine.m_controllerSystem.m_controllerPairs.Count; i++)
            {
                if (GameEngine.m_controllerSystem.m_controllerPairs[i].m_triggerTarget == phyObject)
                {
                    btnSprite = GameEngine.m_controllerSystem.getButtonSprite(GameEngine.m_controllerSystem.m_controllerPairs[i].m_btnName);
                    break;
                }
            }

            // An unbound input shows its placeholder text and marks operation A inactive through
            // the controller GUI system.
            if (btnSprite == null)
            {
                
                Transform BtnInputTextTransform = (BtnInputTransform.transform.FindChild("Text"));
                UnityEngine.UI.Text btnInputText = BtnInputTextTransform.GetComponent<UnityEngine.UI.Text>();

                btnInputText.enabled = true;

                GameEngine.m_controllerGUISystem.displayOperationAButtonInactive(true);

            }
            else
            {
                Transform BtnInputTextTransform = BtnInputTransform.transform.FindChild("Text");
                UnityEngine.UI.Text btnInputText = BtnInputTextTransform.GetComponent<UnityEngine.UI.Text>();
                btnInputText.enabled = false;

                btnInputImage.sprite = btnSprite;       
            }

            //

            Vector3 OperationTextPos = new Vector3(BtnInputTextPos.x, -1.5f, BtnInputTextPos.z);
            Transform OperationTextTransform = m_controllerInputPanelGUI.transform.FindChild("OperationA");
            OperationTextTransform.GetComponent<RectTransform>().localPosition = OperationTextPos;

            UnityEngine.UI.Text operationText = OperationTextTransform.GetComponent<UnityEngine.UI.Text>();
            operationText.enabled = true;

            operationText.text = GameEngine.m_designerSystem.getOperationNameByType(phyObject.m_primaryType, 0);

            GameEngine.m_languageSystem.setLanguageFont(operationText);


            // Hides input B's image, button, text and operation label, which a previous two-input
            // layout may have left on.
            Transform BtnInputBTransform = m_controllerInputPanelGUI.transform.FindChild("BtnInputB");
            UnityEngine.UI.Image btnInputBImage = BtnInputBTransform.GetComponent<UnityEngine.UI.Image>();
            btnInputBImage.enabled = false;
                
            UnityEngine.UI.Button btnInputButton = BtnInputBTransform.GetComponent<UnityEngine.UI.Button>();
            btnInputButton.enabled = false;

            Transform BtnInputBTextTransform = BtnInputBTransform.transform.FindChild("Text");
            UnityEngine.UI.Text btnInputBText = BtnInputBTextTransform.GetComponent<UnityEngine.UI.Text>();
            btnInputBText.enabled = false;

            Transform OperationTextBTransform = m_controllerInputPanelGUI.transform.FindChild("OperationB");
            UnityEngine.UI.Text operationTextB = OperationTextBTransform.GetComponent<UnityEngine.UI.Text>();
            operationTextB.enabled = false;

        }
        else if (numOfInputs == 2)
        {
            // Sprites are picked per operation index 0 and 1; addTriggerTarget keeps one pair per
            // operation, so each slot is filled at most once.
            Sprite btnASprite = null;
            Sprite btnBSprite = null;
            for (int i = 0; i < GameEngine.m_controllerSystem.m_controllerPairs.Count; i++)
            {
                if (GameEngine.m_controllerSystem.m_controllerPairs[i].m_triggerTarget == phyObject)
                {
                    if (GameEngine.m_controllerSystem.m_controllerPairs[i].m_operationID == 0)
                    {
                        btnASprite = GameEngine.m_controllerSystem.getButtonSprite(GameEngine.m_controllerSystem.m_controllerPairs[i].m_btnName);
                    }
                    else if (GameEngine.m_controllerSystem.m_controllerPairs[i].m_operationID == 1)
                    {
                        btnBSprite = GameEngine.m_controllerSystem.getButtonSprite(GameEngine.m_controllerSystem.m_controllerPairs[i].m_btnName);
                    }
                }


            }

            //A

            Vector3 BtnAInputTextPos = new Vector3(-panelOffset*1.75f, 0.0f, -2.0f);
            // Input A sits at x -2.8, with its operation label 1.5 units below at the same x.
            Transform BtnAInputTransform = m_controllerInputPanelGUI.transform.FindChild("BtnInputA");
            BtnAInputTransform.GetComponent<RectTransform>().localPosition = BtnAInputTextPos;

            UnityEngine.UI.Button btnAInputButton = BtnAInputTransform.GetComponent<UnityEngine.UI.Button>();
            btnAInputButton.enabled = true;

            UnityEngine.UI.Image btnAInputImage = BtnAInputTransform.GetComponent<UnityEngine.UI.Image>();
            btnAInputImage.enabled = true;

            if (btnASprite == null)
            {
                Transform BtnAInputTextTransform = BtnAInputTransform.transform.FindChild("Text");
                UnityEngine.UI.Text btnAInputText = BtnAInputTextTransform.GetComponent<UnityEngine.UI.Text>();
                btnAInputText.enabled = true;

                GameEngine.m_controllerGUISystem.displayOperationAButtonInactive(true);
            }
            else
            {
                Transform BtnAInputTextTransform = BtnAInputTransform.transform.FindChild("Text");
                UnityEngine.UI.Text btnAInputText = BtnAInputTextTransform.GetComponent<UnityEngine.UI.Text>();
                btnAInputText.enabled = false;

                btnAInputImage.sprite = btnASprite;
            }

            //
            Vector3 OperationATextPos = new Vector3(BtnAInputTextPos.x, -1.5f, BtnAInputTextPos.z);
            Transform OperationATextTransform = m_controllerInputPanelGUI.transform.FindChild("OperationA");
            OperationATextTransform.GetComponent<RectTransform>().localPosition = OperationATextPos;

            UnityEngine.UI.Text operationAText = OperationATextTransform.GetComponent<UnityEngine.UI.Text>();
            operationAText.enabled = true;

            operationAText.text = GameEngine.m_designerSystem.getOperationNameByType(phyObject.m_primaryType, 0);

            GameEngine.m_languageSystem.setLanguageFont(operationAText);


            //B

            Vector3 BtnBInputTextPos = new Vector3(panelOffset*1.75f, 0.0f, -2.0f);
            Transform BtnBInputTransform = m_controllerInputPanelGUI.transform.FindChild("BtnInputB");
            BtnBInputTransform.GetComponent<RectTransform>().localPosition = BtnBInputTextPos;

            // Re-enabled here because the one-input layout turns input B's button off.
            UnityEngine.UI.Button btnBInputButton = BtnBInputTransform.GetComponent<UnityEngine.UI.Button>();
            btnBInputButton.enabled = true;

            UnityEngine.UI.Image btnBInputImage = BtnBInputTransform.GetComponent<UnityEngine.UI.Image>();
            btnBInputImage.enabled = true;
            // An unbound B shows its placeholder text and marks operation B inactive.
            if (btnBSprite == null)
            {
                Transform BtnBInputTextTransform = BtnBInputTransform.transform.FindChild("Text");
                UnityEngine.UI.Text btnBInputText = BtnBInputTextTransform.GetComponent<UnityEngine.UI.Text>();
                btnBInputText.enabled = true;

                GameEngine.m_controllerGUISystem.displayOperationBButtonInactive(true);
            }
            else
            {
                Transform BtnBInputTextTransform = BtnBInputTransform.transform.FindChild("Text");
                UnityEngine.UI.Text btnAInputText = BtnBInputTextTransform.GetComponent<UnityEngine.UI.Text>();
                btnAInputText.enabled = false;

                btnBInputImage.sprite = btnBSprite;
            }

            //
            Vector3 OperationBTextPos = new Vector3(BtnBInputTextPos.x, -1.5f, BtnBInputTextPos.z);
            Transform OperationBTextTransform = m_controllerInputPanelGUI.transform.FindChild("OperationB");
            OperationBTextTransform.GetComponent<RectTransform>().localPosition = OperationBTextPos;

            UnityEngine.UI.Text operationBText = OperationBTextTransform.GetComponent<UnityEngine.UI.Text>();
            operationBText.enabled = true;

            operationBText.text = GameEngine.m_designerSystem.getOperationNameByType(phyObject.m_primaryType, 1);

            GameEngine.m_languageSystem.setLanguageFont(operationBText);
        }
    }

    /// <summary>
    /// The view button is marked active when controller view is off and inactive when it is on.
    /// Then the indicators of each bound object are shown or hidden to match that flag; an object
    /// with two pairs is refreshed twice.
    /// </summary>
    public void updateAllComponentControllerDisplay()
    {

        if (!GameEngine.m_bControllerView)
        {
            GameEngine.m_controllerGUISystem.displayViewButtonActive();
        }
        else
        {
            GameEngine.m_controllerGUISystem.displayViewButtonInactive();
        }

        //after loading an assembly, the controller display will not updated
        for (int i = 0; i < m_controllerPairs.Count; i++)
        {
            int gridX = m_controllerPairs[i].m_gridX;
            int gridY = m_controllerPairs[i].m_gridY;

            // The object is found again from the stored grid cell, not from the stored target
            // reference.
            PhysicsObject phyObject = GameEngine.m_designerSystem.findComponentAt(gridX, gridY);

            updateComponentControllerDisplay(phyObject,GameEngine.m_bControllerView);
        }

    }

    //refresh
    public void updateComponentControllerDisplay(PhysicsObject phyObject,bool bVisible)
    {
        // For each input channel i of the object's type, the child ControllerIndicator{i} shows
        // the sprite of the pair bound to operation i, with visibility set by bVisible. A channel
        // with no pair has its indicator hidden.
        int numOfChannels = GameEngine.m_designerSystem.getNumOfInputChannels(phyObject.m_primaryType);

        string indicatorName = string.Empty;
        string btnName = string.Empty;

        for (int i = 0; i < numOfChannels; i++)
        {
            indicatorName = "ControllerIndicator" + i.ToString();
            Transform indicatorTransform = phyObject.transform.FindChild(indicatorName);

                btnName = string.Empty;
                for (int n = 0; n < m_controllerPairs.Count; n++)
                {
                    if (m_controllerPairs[n].m_triggerTarget == phyObject)
                    {
                        if (m_controllerPairs[n].m_operationID == i)
                        {
                            btnName = m_controllerPairs[n].m_btnName;
                            break;
                        }
                    }
                }

                if (btnName != string.Empty)
                {
                    Sprite btnSprite = getButtonSprite(btnName);
                    indicatorTransform.GetComponent<SpriteRenderer>().enabled = bVisible;
                    indicatorTransform.GetComponent<SpriteRenderer>().sprite = btnSprite;
                }
                else
                {
                    indicatorTransform.GetComponent<SpriteRenderer>().enabled = false;
                }

        }

    }

    /// <summary>
    /// Points each pair at whatever object now stands at its stored grid cell and refreshes that
    /// object's indicators. A pair whose cell is empty is dropped, and i is stepped back so the
    /// shifted entry is still visited.
    /// </summary>
    public void reattachControllerToAllObjects()
    {
        for (int i = 0; i < m_controllerPairs.Count; i++)
        {
            int gridX = m_controllerPairs[i].m_gridX;
            int gridY = m_controllerPairs[i].m_gridY;

            PhysicsObject phyObject = GameEngine.m_designerSystem.findComponentAt(gridX, gridY);

            if(phyObject != null)
            {
                ControllerPair pair = m_controllerPairs[i];
                pair.m_triggerTarget = phyObject;
                m_controllerPairs[i] = pair;

                updateComponentControllerDisplay(phyObject, true);
            }
            else
            {
                m_controllerPairs.RemoveAt(i);
                i--;
            }
            
            
        }
    }

    /// <summary>
    /// True only for the sixteen primary type codes listed; every other type is reported as not
    /// controllable.
    /// </summary>
    public bool checkControllableByType(int primaryType)
    {
        if (primaryType == 5300 ||
                    primaryType == 5301 ||
                    primaryType == 5200 ||
                    primaryType == 5201 ||
                    primaryType == 5400 ||
                    primaryType == 5401 ||
                    primaryType == 5600 ||
                    primaryType == 5601 ||
                    primaryType == 5700 ||
                    primaryType == 5701 ||
                    primaryType == 5800 ||
                    primaryType == 5801 ||
                    primaryType == 5710 ||
                    primaryType == 5500 ||
                    primaryType == 5550 ||
                    primaryType == 5750

                    )
        {
            return true;
        }

        return false;
    }


    //---------------------------------------
    public void Update()
    {
        // Runs the current state's exec callback; the class is not a MonoBehaviour, so Unity does
        // not call this itself and an outside caller must call it each frame.
        m_stateMachine.exec(null);
    }

}
