/*
 * Static entry, exec and exit callbacks for the chest lucky-draw state machine, grouped by state;
 * none reads its buffer argument. They share state through GameEngine.m_chestLuckyDrawSystem:
 * main's entry spawns the chest into m_prefabChest, and the trembling and opening states count
 * m_animationTimer down once per exec call before calling changeState on the system's
 * m_stateMachine. Opening's exit destroys the chest, and show prize creates, animates and destroys
 * m_prefabItem.
 */
using UnityEngine;

public class ChestLuckyDrawStateMachine:MonoBehaviour
{
	//* idle
	public static void state_idle_entry(Object buffer)
	{
	}
	public static void state_idle_exec(Object buffer)
	{
		// Idle only drives the menu's chest button: it is animated while a prize is ready and
		// shows the inactive look otherwise.
		if(GameEngine.m_chestLuckyDrawSystem.m_bPrizeReady==true)
		{
			GameEngine.m_menuGUISystem.animateChestButton();
		}
		else
		{
			GameEngine.m_menuGUISystem.displayButtonChestInactive();
		}
	}
	public static void state_idle_exit(Object buffer)
	{
	}

	//* main
	public static void state_main_entry(Object buffer)
	{
		// Spawns a fresh chest at (0,0.5,-18), three times its scale; later states jitter it
		// around this same base.
		GameObject obj=Resources.Load<GameObject>("ChestLuckyDraw");
		GameEngine.m_chestLuckyDrawSystem.m_prefabChest=GameObject.Instantiate(obj);
		GameEngine.m_chestLuckyDrawSystem.m_prefabChest.transform.position=new Vector3(0.0f,0.5f,-18.0f);
		GameEngine.m_chestLuckyDrawSystem.m_prefabChest.transform.localScale=Vector3.one*3.0f;
		GameEngine.m_chestLuckyDrawSystem.m_prefabChest.transform.Rotate(new Vector3(-10.0f,-45.0f,10.0f));
		// Cleared on every entry so that a flag left from an earlier draw does not show the
		// new-item text for the next prize.
		GameEngine.m_chestLuckyDrawSystem.m_bNewItemObtained=false;
		GameEngine.m_chestLuckyDrawGUISystem.hideNewItemText();
		string title=GameEngine.m_languageSystem.getLuckyDrawTitleText();
		GameEngine.m_chestLuckyDrawGUISystem.setTitleText(title);
	}
	public static void state_main_exec(Object buffer)
	{
		// Runs on each exec call: the video button is hidden and then re-shown based on current
		// money, so it tracks the balance; for example, 499 coins shows it and 500 hides it.
		// During the tutorial the label shows the free-prize text and the video button stays
		// hidden.
		GameEngine.m_chestLuckyDrawGUISystem.showBuyWithCoinButton();
		GameEngine.m_chestLuckyDrawGUISystem.hideVideoToCoinButton();
		if(GameEngine.m_bSkipTutorial==false)
		{
			string free_prize=GameEngine.m_languageSystem.getFreePrizeText();
			GameEngine.m_chestLuckyDrawGUISystem.setCoinPriceText(free_prize);	 
		}
		else
		{
			if(GameEngine.m_playerSystem.m_money<500)
			{
				GameEngine.m_chestLuckyDrawGUISystem.showVideoToCoinButton();
			}
			GameEngine.m_chestLuckyDrawGUISystem.useDefaultEnglishFontForCointPriceText("500");
		}
	}
	public static void state_main_exit(Object buffer)
	{

	}


	//* revealing prize
	public static void state_tremble_chest_entry(Object buffer)
	{ 
		// Durations count exec calls, not seconds.
		GameEngine.m_chestLuckyDrawSystem.m_animationDuration=90;
		GameEngine.m_chestLuckyDrawSystem.m_animationTimer=
		GameEngine.m_chestLuckyDrawSystem.m_animationDuration;
		GameEngine.m_audioSystem.playChestTremble();  
	}
	public static void state_tremble_chest_exec(Object buffer)
	{
		// Offsets come from the fixed base, not the current position, so the chest jitters by at
		// most 1.2*0.215 = 0.258 units in x and y without drifting.
		Vector3 chest_position = new Vector3(0.0f,0.5f,-18.0f); 
		Vector3 random_buffer = 
		new Vector3(Random.Range(-1.2f,1.2f),Random.Range(-1.2f,1.2f),0.0f);
		Vector3 new_position = chest_position+random_buffer*0.215f;
		 
		Transform prefab_chest_transform = GameEngine.m_chestLuckyDrawSystem.m_prefabChest.transform; 
		prefab_chest_transform.position=new_position;
		GameEngine.m_chestLuckyDrawSystem.m_animationTimer--;
		// After the 90th exec call the timer reaches 0 and the opening state takes over.
		if(GameEngine.m_chestLuckyDrawSystem.m_animationTimer<=0)
		{
			GameEngine.m_chestLuckyDrawSystem.m_stateMachine.changeState(
			GameEngine.m_chestLuckyDrawSystem.m_stateOpeningChest,null);   
		}
	}
	public static void state_tremble_chest_exit(Object buffer)
	{

	}

	//* opening chest
	public static void state_open_chest_entry(Object buffer)
	{
		// Needs a child named Visual in the chest prefab, with an Animator beneath it.
		Transform visual_transform = 
		GameEngine.m_chestLuckyDrawSystem.m_prefabChest.transform.FindChild("Visual");
		Animator animator=visual_transform.GetComponentInChildren<Animator>();
		GameEngine.m_chestLuckyDrawSystem.m_animationDuration=80;
		GameEngine.m_chestLuckyDrawSystem.m_animationTimer=
		GameEngine.m_chestLuckyDrawSystem.m_animationDuration;
		// Unscaled time lets Activate play even when Time.timeScale is reduced or zero.
		animator.updateMode=AnimatorUpdateMode.UnscaledTime;
		animator.Play("Activate"); 

		Vector3 particle_position=
		GameEngine.m_chestLuckyDrawSystem.m_prefabChest.transform.position;
		particle_position+=Vector3.down*1.0f;
		GameEngine.m_particleSystem.spawnChestOpen(particle_position);
		GameEngine.m_audioSystem.playChestOpen();
	}
	public static void state_open_chest_exec(Object buffer)
	{
		Vector3 chest_position = new Vector3(0.0f,0.5f,-18.0f);
		Vector3 random_buffer = 
		new Vector3(Random.Range(-1.2f,1.2f),Random.Range(-1.2f,1.2f),0.0f);
		Vector3 new_position = chest_position+random_buffer*0.205f;
		// Rotate is relative, so the random tilt of up to 2 degrees on x and z, plus 0.5 degrees
		// on y, accumulates over the 80 calls.
		Vector3 new_rotation = new Vector3(Random.Range(-2.0f,2.0f),0.5f,Random.Range(-2.0f,2.0f));
		 
		Transform prefab_chest_transform = GameEngine.m_chestLuckyDrawSystem.m_prefabChest.transform;  
		prefab_chest_transform.Rotate(new_rotation);
		GameEngine.m_chestLuckyDrawSystem.m_animationTimer--;
		if(GameEngine.m_chestLuckyDrawSystem.m_animationTimer<=0)
		{
			GameEngine.m_chestLuckyDrawSystem.m_stateMachine.changeState(
			GameEngine.m_chestLuckyDrawSystem.m_stateShowPrize,null);   
		}
	}
	public static void state_open_chest_exit(Object buffer)
	{ 
		// The chest goes away before show prize's entry puts the item display in its place.
		GameObject.Destroy(GameEngine.m_chestLuckyDrawSystem.m_prefabChest);   
		GameEngine.m_chestLuckyDrawGUISystem.showCloseButton();
	}

	//* show prize
	public static void state_show_prize_entry(Object buffer)
	{
		// createItemDisplay must fill m_prefabItem, which the next lines and the exec and exit
		// callbacks use.
		GameEngine.m_chestLuckyDrawSystem.createItemDisplay();
		GameEngine.m_chestLuckyDrawSystem.m_prefabItem.transform.position=new Vector3(0.0f,0.0f,-15.0f);
		GameEngine.m_chestLuckyDrawSystem.m_prefabItem.transform.Rotate(new Vector3(-20.0f,45.0f,-20.0f));
		// Starting values for exec's animation: scale amplitude 4, phase 0 degrees, spin angle 90
		// degrees.
		GameEngine.m_chestLuckyDrawSystem.m_itemScaleFactor=4.0f; 
		GameEngine.m_chestLuckyDrawSystem.m_itemScaleDegree=0.0f;
		GameEngine.m_chestLuckyDrawSystem.m_itemRotationFactor=90.0f;
		string name = 
		GameEngine.m_designerSystem.getObjectNameByType(
		GameEngine.m_chestLuckyDrawSystem.m_selectedItemType); 
		string description = GameEngine.m_designerSystem.getObjectDescriptionByType(
		GameEngine.m_chestLuckyDrawSystem.m_selectedItemType);

		GameEngine.m_chestLuckyDrawGUISystem.setTitleText(name);
		if(GameEngine.m_chestLuckyDrawSystem.m_bNewItemObtained==true)
		{
			GameEngine.m_chestLuckyDrawGUISystem.showNewItemText();
		}
		else
		{
			GameEngine.m_chestLuckyDrawGUISystem.hideNewItemText();
		}

		// Raised whether or not the tutorial is skipped, unlike events 6000 and 6100 in the button
		// handlers.
		GameEngine.m_tutorialSystem.triggerInputEvent(6200);
		if(GameEngine.m_bSkipTutorial==true)
		{
			GameEngine.m_demoSystem.m_demoItemType=GameEngine.m_chestLuckyDrawSystem.m_selectedItemType;
			if(GameEngine.m_demoSystem.checkDemoRequired(GameEngine.m_demoSystem.m_demoItemType)==true)
			{  
				GameEngine.m_demoSystem.m_prevBluePrint=
				CustomCreationDesignedSelectionSystem.createBluePrintFromDesignedObjects();
				GameEngine.m_demoSystem.m_prevLevel=
				GameEngine.m_worldLevelSystem.m_currentLevel;
				GameEngine.m_demoSystem.m_prevWorld=
				GameEngine.m_worldLevelSystem.m_currentWorld;
				GameEngine.m_demoSystem.m_bReturnToPreviousLevel=true;
				GameEngine.m_demoSystem.createGUI();
				GameEngine.m_demoSystem.hideGUIBackground();
				GameEngine.m_demoSystem.hideGUICloseButton();
				GameEngine.m_demoSystem.hideGUIResetButton();
				GameEngine.m_demoSystem.showGUIDemoButton();
			} 
		}
		GameEngine.m_audioSystem.playChestGetItem(); 
	}
	public static void state_show_prize_exec(Object buffer)
	{
		GameEngine.m_chestLuckyDrawSystem.m_itemScaleDegree+=7.0f;
		if(GameEngine.m_chestLuckyDrawSystem.m_itemScaleDegree<360.0f)
		{
			GameEngine.m_chestLuckyDrawSystem.m_itemScaleDegree-=360.0f;
		}
		// scale_value = factor*(0.5-cos(degree)), which lies between -0.5 and 1.5 times the
		// factor. The factor shrinks 1% per call (4 becomes about 1.46 after 100 calls), so the
		// item's scale of 2+scale_value settles toward 2.
		float scale_value=GameEngine.m_chestLuckyDrawSystem.m_itemScaleFactor;
		scale_value*=0.5f-Mathf.Cos(GameEngine.m_chestLuckyDrawSystem.m_itemScaleDegree*Mathf.PI/180.0f);
		float factor = 0.99f;

		GameEngine.m_chestLuckyDrawSystem.m_itemScaleFactor*=factor;
		// The spin angle decays 0.5% per call and is clamped at 20 degrees after about 300 calls,
		// so the per-call turn falls from 8*sin(90°)=8 degrees to 8*sin(20°)≈2.74.
		GameEngine.m_chestLuckyDrawSystem.m_itemRotationFactor*=0.995f;
		if(GameEngine.m_chestLuckyDrawSystem.m_itemRotationFactor<20.0f)
		{
			GameEngine.m_chestLuckyDrawSystem.m_itemRotationFactor=20.0f;
		}
		float rotating_value = 
		8.0f*Mathf.Sin(GameEngine.m_chestLuckyDrawSystem.m_itemRotationFactor*Mathf.PI/180.0f);
		GameEngine.m_chestLuckyDrawSystem.m_prefabItem.transform.localScale=Vector3.one*(2.0f+scale_value);
		GameEngine.m_chestLuckyDrawSystem.m_prefabItem.transform.Rotate(Vector3.up*rotating_value);

		if(GameEngine.m_chestLuckyDrawSystem.m_bNewItemObtained==true)
		{
			Transform new_item_text=
			GameObject.Find("ChestLuckyDrawGUI").transform.FindChild("NewItem");
			new_item_text.localScale=Vector3.one*(1.0f+scale_value);
			// Reset to identity before Rotate so the tilt is set fresh on each call rather than
			// accumulating.
			new_item_text.rotation=Quaternion.identity;
			new_item_text.Rotate(0.0f,0.0f,60.0f*Mathf.Cos(rotating_value));
		}
	}
	public static void state_show_prize_exit(Object buffer)
	{
		// Destroys only the item; the chest was already destroyed when the opening state exited.
		GameObject.Destroy(GameEngine.m_chestLuckyDrawSystem.m_prefabItem);    
	}
 

	//* close chest
	public static void state_close_chest_entry(Object buffer)
	{

	}
	public static void state_close_chest_exec(Object buffer)
	{
 
	}
	public static void state_close_chest_exit(Object buffer)
	{

	}  	 
	 
}
