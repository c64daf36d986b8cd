/*
 * Handles the chest states, with the chest's GameObject as the buffer. The activate entry pays the
 * player once, shows coins and sound, and starts a countdown. The activate exec then asks the
 * world level system to destroy the chest when the countdown runs out. The deactivate entry only
 * plays the closed animation.
 */
using UnityEngine;

public class PhysicsChestStateMachine {
	public static void state_idle_entry(Object buffer)
	{
		
	}
	
	public static void state_idle_exec(Object buffer)
	{

	}
	
	public static void state_idle_exit(Object buffer)
	{

	}

	public static void state_activate_entry(Object buffer)
	{
		PhysicsChest _physicsChest = ((GameObject)buffer).GetComponent<PhysicsChest>();
		_physicsChest.m_animator.Play("Activate");

		GameEngine.m_statusGUISystem.activateHighlightChests();

		int _value = ((GameObject)buffer).GetComponent<PhysicsChest>().m_value;
		// When the doubling flag is on, both the money paid and the coins spawned use the doubled
		// amount.
		if(GameEngine.m_bDoubleChestRewards)
		{
			_value *= 2;
		}
		GameEngine.m_playerSystem.addMoney(_value);
		((GameObject)buffer).GetComponent<PhysicsChest>().setValue(0);

		GameEngine.m_particleSystem.spawnCoins(_physicsChest.transform.position, _value);
		GameEngine.m_audioSystem.playCoinPicked();

		// Counted down by activate exec. The chest is destroyed once the counter goes below zero,
		// which happens on the 21st tick.
		_physicsChest.m_timerDestroy = 20;
	}
	
	public static void state_activate_exec(Object buffer)
	{
		PhysicsChest _physicsChest = ((GameObject)buffer).GetComponent<PhysicsChest>();
		_physicsChest.m_timerDestroy--;
		if(_physicsChest.m_timerDestroy < 0)
		{
			GameEngine.m_worldLevelSystem.destroyChest(_physicsChest.gameObject);
			GameEngine.updateStatusDisplayChest();
		}
	}
	
	public static void state_activate_exit(Object buffer)
	{

	}
	
	public static void state_deactivate_entry(Object buffer)
	{
		// The animator is read through the PhysicsObject base component, so this works for any
		// subclass instance on the object.
		PhysicsObject _buffer = ((GameObject)buffer).GetComponent<PhysicsObject>();
		_buffer.m_animator.Play("Deactivate");
	}
	
	public static void state_deactivate_exec(Object buffer)
	{

	}
	
	public static void state_deactivate_exit(Object buffer)
	{

	}
}
