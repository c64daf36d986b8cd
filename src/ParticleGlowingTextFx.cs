/*
 * Flickers a Text component's color through four gold shades while the Text is enabled, changing
 * it once every m_duration + 1 frames. With m_duration 3 the color changes on every fourth Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParticleGlowingTextFx : MonoBehaviour
{
	public int m_timer;
	public int m_duration;
	
	// ------------------
	void Update()
	{
		if( !GetComponent<Text>().enabled )
		{
			return;
		}
		
		m_timer--;
		
		if( m_timer < 0 )
		{
			m_timer = m_duration;
		}
		else
		{
			return;
		}
		
		int index = Random.Range( 0, 4 );
		float r = 1;
		float g = 1;
		float b = 1;
		
		if( index == 0 )
		{
			r = 0.95f;
			g = 0.85f;
			b = 0.0f;
		}
		else if( index == 1 )
		{
			r = 0.9f;
			g = 0.75f;
			b = 0.1f;
		}
		else if( index == 2 )
		{
			r = 1.0f;
			g = 0.85f;
			b = 0.0f;
		}
		else if( index == 3 )
		{
			r = 1.0f;
			g = 1.0f;
			b = 0.05f;
		}
		
		Text text = GetComponentInChildren<Text>();
		text.color = new Color( r, g, b );		
	}
}
