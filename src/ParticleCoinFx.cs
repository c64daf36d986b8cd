/*
 * Each frame gives the coin label one of seven randomly picked colors and turns the Visual child 8
 * degrees about its forward axis, so the spin speed follows the frame rate. Both children are
 * found from the root, which needs an AncientCoin child holding TextCanvas and Visual, the layout
 * spawnCoins also uses.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParticleCoinFx : MonoBehaviour
{
	void Update()
	{
		int index = Random.Range( 0, 7 );
		float r = 1;
		float g = 1;
		float b = 1;
		
		if( index == 0 )
		{
			r = 0.8f;
			g = 0.5f;
			b = 0.0f;
		}
		else if( index == 1 )
		{
			r = 0.8f;
			g = 0.4f;
			b = 0.2f;
		}
		else if( index == 2 )
		{
			r = 1.0f;
			g = 0.5f;
			b = 0.0f;
		}
		else if( index == 3 )
		{
			r = 1.0f;
			g = 1.0f;
			b = 0.5f;
		}
		else if( index == 4 )
		{
			r = 1.0f;
			g = 0.8f;
			b = 0.4f;
		}
		else if( index == 5 )
		{
			r = 0.8f;
			g = 0.0f;
			b = 0.0f;
		}
		else if( index == 6 )
		{
			r = 0.25f;
			g = 0.25f;
			b = 0.25f;
		}
		
		Text text = transform.root.FindChild("AncientCoin").FindChild("TextCanvas").GetComponentInChildren<Text>();
		text.color = new Color( r, g, b );
		
		transform.root.FindChild("AncientCoin").FindChild("Visual").transform.Rotate( Vector3.forward * 8.0f );
	}
}
