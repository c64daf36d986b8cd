/*
 * Keeps an undo history for the grid designer as a stack. Each recorded step pushes an operation
 * code onto m_operationArrays and a matching UndoState onto m_operationStates at the same index.
 * Destroy-all steps also push a snapshot onto m_operationCreationDataObjects. undoStep pops and
 * reverses only the newest entry by calling into the designer, controller and blueprint systems,
 * and it unwinds a whole batch when the top entry is a batch end. Each add method shows the undo
 * button, and undoStep hides it once the stack is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class UndoSystem
{
	/// <summary>
	/// Operation codes stored in m_operationArrays; undoStep compares the top entry against these
	/// values to choose how to reverse a step.
	/// </summary>
	public const int OPERATION_PLACE_COMPONENT									= 100;
	public const int OPERATION_ROTATE_COMPONENT									= 101;
	public const int OPERATION_REMOVE_COMPONENT									= 102;
	
	public const int OPERATION_ADD_CONTROLLER									= 200;
	public const int OPERATION_REMOVE_CONTROLLER								= 201;
	
	public const int OPERATION_BATCH_BEGIN										= 300;
	public const int OPERATION_BATCH_END										= 301;
	
	public const int OPERATION_DESTROY_ALL										= 1000;
	
	public const int MAX_STEPS													= 16;
	public enum UndoStep { PlaceComponent = OPERATION_PLACE_COMPONENT, RotateComponent = OPERATION_ROTATE_COMPONENT, RemoveComponent = OPERATION_REMOVE_COMPONENT, RemoveController = OPERATION_REMOVE_CONTROLLER, RemoveComponentStart = OPERATION_BATCH_BEGIN, RemoveComponentEnd = OPERATION_BATCH_END };
	
	/// <summary>
	/// One recorded step; fields that do not apply to an operation hold placeholders, such as -1
	/// for the type in controller, batch and destroy-all steps.
	/// </summary>
	public struct UndoState
	{
		public int m_primaryType;
		public int m_gridX;
		public int m_gridY;
		public int m_direction;
		public int m_controllerOperation;
		public string m_controllerButtonName;
		
		public UndoState(int primaryType, int gridX, int gridY, int direction, int controllerOperation, string controllerButtonName)
		{
			m_primaryType = primaryType;
			m_gridX = gridX;
			m_gridY = gridY;
			m_direction = direction;
			m_controllerOperation = controllerOperation;
			m_controllerButtonName = controllerButtonName;
		}
	}
	
	/// <summary>
	/// Operation codes in push order, where the last element is the next one undone; each index
	/// lines up with the same index in m_operationStates.
	/// </summary>
	public List<int> m_operationArrays;
	public List<UndoState> m_operationStates;
	/// <summary>
	/// Holds one snapshot for each OPERATION_DESTROY_ALL entry still on the stack, consumed newest
	/// first, so its order tracks those entries only.
	/// </summary>
	public List<CustomCreationDataObject> m_operationCreationDataObjects;
	
	public UndoSystem()
	{
		m_operationArrays = new List<int>();
		m_operationStates = new List<UndoState>();
		m_operationCreationDataObjects = new List<CustomCreationDataObject>();
	}
	
	public void addComponentStep(int undoOperation, int gridX, int gridY, int primaryType, int direction)
	{
		m_operationArrays.Add(undoOperation);
		m_operationStates.Add(new UndoState(primaryType, gridX, gridY, direction, 0, string.Empty));

		GameEngine.m_menuGUISystem.showUndoButton();
	}
	
	/// <summary>
	/// Records the pair's grid cell, operation ID and button name so that undoAddController can
	/// reattach it or undoRemoveController can detach it later.
	/// </summary>
	public void addControllerStep(int undoOperation, ControllerSystem.ControllerPair controllerPair)
	{
		m_operationArrays.Add(undoOperation);
		m_operationStates.Add(new UndoState(-1, controllerPair.m_gridX, controllerPair.m_gridY, 0, controllerPair.m_operationID, controllerPair.m_btnName));
		
		GameEngine.m_menuGUISystem.showUndoButton();
	}
	
	public void addBatchStep(int undoOperation)
	{
		m_operationArrays.Add(undoOperation);
		m_operationStates.Add(new UndoState(-1, 0, 0, -999, 0, string.Empty));
		
		GameEngine.m_menuGUISystem.showUndoButton();
	}
	
	/// <summary>
	/// Pushes a destroy-all step together with a copy of the creation data. The copy gets new lists
	/// holding the same elements, so adding or removing items on the source lists afterwards does
	/// not change what gets rebuilt.
	/// </summary>
	public void addCreationDataUponDestroyAll(CustomCreationDataObject dataObject)
	{
		m_operationArrays.Add(OPERATION_DESTROY_ALL);
		m_operationStates.Add(new UndoState(-1, 0, 0, -999, 0, string.Empty));
		
		CustomCreationDataObject tempDataObject = new CustomCreationDataObject ();
		
		tempDataObject.m_mapWidth = dataObject.m_mapWidth;
		tempDataObject.m_mapHeight = dataObject.m_mapHeight;
		tempDataObject.m_slotIndex = dataObject.m_slotIndex;
		tempDataObject.m_trackingX = dataObject.m_trackingX;
		tempDataObject.m_trackingY = dataObject.m_trackingY;
		
		tempDataObject.m_dataObjects = new List<PhysicsDataObject> ();
		for(int i=0;i<dataObject.m_dataObjects.Count;i++)
		{
			tempDataObject.m_dataObjects.Add(dataObject.m_dataObjects[i]);
		}
		
		tempDataObject.m_controllerPairs = new List<ControllerSystem.ControllerPair> ();
		for(int i=0;i<dataObject.m_controllerPairs.Count;i++)
		{
			tempDataObject.m_controllerPairs.Add(dataObject.m_controllerPairs[i]);
		}
		
		m_operationCreationDataObjects.Add(tempDataObject);
		
		GameEngine.m_menuGUISystem.showUndoButton();
	}
	
	public bool checkUndoStepsAvailable()
	{
		if(m_operationArrays.Count == 0)
		{
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// Reverses the newest step. Every branch removes the matching UndoState, and all branches
	/// except batch end rely on the shared RemoveAt below to pop the operation code, which keeps
	/// both lists the same length.
	/// </summary>
	public void undoStep()
	{
		if(!checkUndoStepsAvailable())
		{
			return;
		}
		
		int iIndexOperation = m_operationArrays.Count - 1;
		
		if(m_operationArrays[iIndexOperation] == OPERATION_PLACE_COMPONENT)
		{
			// Placing is undone by removing the component at the recorded cell.
			undoRemoveComponent(m_operationStates[iIndexOperation]);
			m_operationStates.RemoveAt(iIndexOperation);
		}
		
		else if(m_operationArrays[iIndexOperation] == OPERATION_REMOVE_COMPONENT)
		{
			// A removal is undone by writing the type back into the map data and refreshing the
			// display; the direction is applied only after that refresh.
			undoAddComponent(m_operationStates[iIndexOperation]);
			m_operationStates.RemoveAt(iIndexOperation);
		}
		
		else if(m_operationArrays[iIndexOperation] == OPERATION_ROTATE_COMPONENT)
		{
			undoRotateComponent(m_operationStates[iIndexOperation]);
			m_operationStates.RemoveAt(iIndexOperation);
		}
		
		else if(m_operationArrays[iIndexOperation] == OPERATION_ADD_CONTROLLER)
		{
			undoRemoveController(m_operationStates[iIndexOperation]);
			m_operationStates.RemoveAt(iIndexOperation);
		}
		
		else if(m_operationArrays[iIndexOperation] == OPERATION_REMOVE_CONTROLLER)
		{
			undoAddController(m_operationStates[iIndexOperation]);
			m_operationStates.RemoveAt(iIndexOperation);
		}
		
		else if(m_operationArrays[iIndexOperation] == OPERATION_BATCH_BEGIN)
		{
			// The begin marker carries no change of its own; popping it closes a batch that is
			// being unwound.
			m_operationStates.RemoveAt(iIndexOperation);
		}
		
		// Multiple operation recorded
		// Only Undo once until we reach the begin of a batchsteps
		else if(m_operationArrays[iIndexOperation] == OPERATION_BATCH_END)
		{
			// The end marker is popped here, then each step above the begin marker is undone by
			// recursion. Example: with [PLACE, BEGIN, REMOVE, ROTATE, END], the loop undoes
			// ROTATE, then REMOVE, then sees BEGIN on top, pops it with one more call and returns,
			// leaving [PLACE]. The return skips the RemoveAt below because the recursive calls
			// have already popped their own entries.
			m_operationStates.RemoveAt(iIndexOperation);
			m_operationArrays.RemoveAt(iIndexOperation);
			
			if(!checkUndoStepsAvailable())
			{
				GameEngine.m_menuGUISystem.hideUndoButton();
			}
			
			for(;;)
			{
				int iIndexNextOperation = m_operationArrays.Count - 1;
				if (m_operationArrays[iIndexNextOperation] == OPERATION_BATCH_BEGIN)
				{
					undoStep ();
					return;
				}
				
				undoStep();
			}
		}
		
		else if(m_operationArrays[iIndexOperation] == OPERATION_DESTROY_ALL)
		{
			// Rebuilds from the newest snapshot, which is the one pushed with this destroy-all
			// entry.
			undoReconstructCreationObject();
			m_operationStates.RemoveAt(iIndexOperation);
		}
		
		m_operationArrays.RemoveAt(iIndexOperation);
		
		if(!checkUndoStepsAvailable())
		{
			GameEngine.m_menuGUISystem.hideUndoButton();
		}
	}
	
	public void undoRemoveComponent(UndoState state)
	{
		GameEngine.m_designerSystem.removeComponentAt(state.m_gridX, state.m_gridY);
	}
	
	public void undoAddComponent(UndoState state)
	{
		GameEngine.m_designerSystem.setMapDataAt(state.m_gridX, state.m_gridY, state.m_primaryType);
		
		GameEngine.m_designerSystem.updateMapDisplay();
		GameEngine.m_designerSystem.setComponentDirectionAt(state.m_gridX, state.m_gridY, state.m_direction);
	}
	
	/// <summary>
	/// The stored direction is written back as is, so a rotate step must record the direction to
	/// return to.
	/// </summary>
	public void undoRotateComponent(UndoState state)
	{
		GameEngine.m_designerSystem.setComponentDirectionAt(state.m_gridX, state.m_gridY, state.m_direction);
	}
	
	/// <summary>
	/// Reattaches a removed controller; nothing happens when no component is at the cell or the
	/// button name is empty.
	/// </summary>
	public void undoAddController(UndoState state)
	{
		PhysicsObject targetObject = GameEngine.m_designerSystem.findComponentAt(state.m_gridX, state.m_gridY);
		if(targetObject == null)
		{
			return;
		}
		
		if(state.m_controllerButtonName == string.Empty)
		{
			return;
		}
		
		GameEngine.m_controllerSystem.addTriggerTarget (state.m_controllerButtonName, targetObject, state.m_controllerOperation);
		GameEngine.m_controllerSystem.updateComponentControllerDisplay (targetObject, true);
	}
	
	public void undoRemoveController(UndoState state)
	{
		PhysicsObject targetObject = GameEngine.m_designerSystem.findComponentAt(state.m_gridX, state.m_gridY);
		if(targetObject == null)
		{
			return;
		}
		
		GameEngine.m_controllerSystem.removeControllerIfOperationExists(targetObject, state.m_controllerOperation);
		GameEngine.m_controllerSystem.updateComponentControllerDisplay (targetObject, true);
	}
	
	/// <summary>
	/// Takes the last snapshot and removes it after the rebuild.
	/// </summary>
	public void undoReconstructCreationObject()
	{
		int iIndex = m_operationCreationDataObjects.Count - 1;
		CustomCreationDesignedSelectionSystem.buildCustomCreationFromBluePrint(m_operationCreationDataObjects[iIndex]);
		
		m_operationCreationDataObjects.RemoveAt(iIndex);
	}
	
	/// <summary>
	/// Empties all three lists together so that codes, states and snapshots stay aligned.
	/// </summary>
	public void clearAll()
	{
		m_operationArrays.Clear();
		m_operationCreationDataObjects.Clear();
		m_operationStates.Clear();
	}
}
