/*
 * Holds ten particle prefabs loaded by name from Resources and clones them on demand. Each spawn
 * method instantiates one prefab, places it at the given world position and returns the clone so
 * the caller can attach, move or destroy it. loadResources has to run before any spawn call, since
 * Instantiate throws on a null prefab. Only spawnCoins changes the clone beyond its position.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParticleGeneralSystem
{
	public GameObject m_particleChestOpen;
	public GameObject m_particleChestOpenerActivate;
	public GameObject m_particleSparks;
	public GameObject m_particleWater;
	public GameObject m_particleCoin;
	public GameObject m_particleLevelCompleted;
	public GameObject m_particleBurst;
	public GameObject m_particleRain;
	public GameObject m_particleSnow;
	public GameObject m_particleHuman;
	
	// ------------------
	public void loadResources()
	{
		// Each name must match an asset under a Resources folder; a missing one leaves its field
		// null and only fails when that effect is spawned.
		m_particleChestOpen				= Resources.Load<GameObject>("Particle_ChestOpen");
		m_particleChestOpenerActivate	= Resources.Load<GameObject>("Particle_ChestOpenerActivate");
		m_particleSparks				= Resources.Load<GameObject>("Particle_Sparks");
		m_particleWater					= Resources.Load<GameObject>("Particle_Water");
		m_particleCoin					= Resources.Load<GameObject>("Particle_Coins");
		m_particleLevelCompleted		= Resources.Load<GameObject>("Particle_LevelCompleted");
		m_particleBurst					= Resources.Load<GameObject>("Particle_Burst");
		m_particleRain					= Resources.Load<GameObject>("Particle_Rain");
		m_particleSnow					= Resources.Load<GameObject>("Particle_Snow");
		m_particleHuman					= Resources.Load<GameObject>("Particle_Human");
	}
	
	// ----------------------
	public GameObject spawnChestOpen( Vector3 position )
	{
		// Instantiate without a parent puts the clone at the scene root with the prefab's
		// rotation; only the position is changed here and in the other plain spawn methods.
		GameObject particle = GameObject.Instantiate( m_particleChestOpen );
		particle.transform.position = position;
		
		return particle;
	}
	
	// ----------------------
	public GameObject spawnChestOpenerActivate( Vector3 position )
	{
		GameObject particle = GameObject.Instantiate( m_particleChestOpenerActivate );
		particle.transform.position = position;
		
		return particle;
	}
	
	// ----------------------
	public GameObject spawnSparks( Vector3 position )
	{
		GameObject particle = GameObject.Instantiate( m_particleSparks );
		particle.transform.position = position;
		
		return particle;
	}
	
	// ----------------------
	public GameObject spawnWater( Vector3 position )
	{
		GameObject particle = GameObject.Instantiate( m_particleWater );
		particle.transform.position = position;
		
		return particle;
	}
	
	// ----------------------
	public GameObject spawnCoins( Vector3 position, int coins )
	{
		GameObject particle = GameObject.Instantiate( m_particleCoin );
		particle.transform.position = position;
		
		// The amount goes into the label under AncientCoin/TextCanvas; N0 adds group separators
		// and drops decimals, so 12500 becomes "+12,500" under an English culture.
		Text text = particle.transform.FindChild("AncientCoin").FindChild("TextCanvas").GetComponentInChildren<Text>();
		text.text = "+" + coins.ToString("N0");
		
		return particle;
	}

	// ----------------------
	public GameObject spawnLevelCompleted( Vector3 position )
	{
		GameObject particle = GameObject.Instantiate( m_particleLevelCompleted );
		particle.transform.position = position;
		
		return particle;
	}
	
	// ----------------------
	public GameObject spawnBurst( Vector3 position )
	{
		GameObject particle = GameObject.Instantiate( m_particleBurst );
		particle.transform.position = position;
		
		return particle;
	}
	
	// ----------------------
	public GameObject spawnRain( Vector3 position )
	{
		GameObject particle = GameObject.Instantiate( m_particleRain );
		particle.transform.position = position;
		
		return particle;
	}
	
	// ----------------------
	public GameObject spawnSnow( Vector3 position )
	{
		GameObject particle = GameObject.Instantiate( m_particleSnow );
		particle.transform.position = position;
		
		return particle;
	}
	
	// ----------------------
	public GameObject spawnHuman( Vector3 position )
	{
		GameObject particle = GameObject.Instantiate( m_particleHuman );
		particle.transform.position = position;
		
		return particle;
	}
}
