/*
 * Moves a particle emitter, optionally pinned to a parent at an offset, and advances its
 * ParticleSystem by hand. Unless m_bImmortal is set, it destroys itself after a frame count.
 * EmitParticle emits in throttled bursts.
 */
using UnityEngine;

public class ParticleFx : MonoBehaviour
{
	public GameObject m_parent; 
	public Vector3 m_offsetToParent;
	public ParticleSystem m_particleSystem;
	public Vector3 m_velocity;
	public int m_aliveTimer;
	public int m_aliveDuration;
	public int m_emitDuration;
	int m_emitTimer;
	public bool m_bImmortal;
  
	// ------------------
	public void Awake()
	{
		m_particleSystem = GetComponent<ParticleSystem>();
		
		// Awake runs inside Instantiate, so this takes the prefab's m_aliveDuration; with 10 the
		// object lasts 11 Updates, since destruction waits for the timer to drop below zero.
		m_aliveTimer = m_aliveDuration;
		m_emitTimer = 0;
	}
	
	// ------------------
	public void setParent( GameObject parent, Vector3 offset )
	{
		m_parent = parent;
		m_offsetToParent = offset;
	}
	
	// ------------------
	public void EmitParticle( int nParticles )
	{
		// With m_emitDuration 2 the first call emits, then every third call.
		m_emitTimer--;
		if(m_emitTimer < 0)
		{
			m_particleSystem.Emit( nParticles );
			m_emitTimer = m_emitDuration;
		}
	}
	
	// ------------------
	void Update()
	{
        if ( m_parent != null )
        {
			// With a parent the position is reset each frame, so m_velocity shifts it by one step
			// only instead of accumulating.
			transform.position = m_parent.transform.position;
			transform.position += m_offsetToParent;
		}
		
		transform.position += m_velocity;
		
		if( !m_bImmortal )
		{
			m_aliveTimer--;
			if( m_aliveTimer < 0 )
			{
				Destroy( this.gameObject );
			}
		}
		
		// Simulating with unscaled time keeps the effect moving while Time.timeScale is 0.
		m_particleSystem.Simulate( Time.unscaledDeltaTime, true, false );
    }
}
