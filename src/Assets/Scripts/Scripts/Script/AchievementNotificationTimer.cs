using UnityEngine;
using UnityEngine.UI;

public class AchievementNotificationTimer : MonoBehaviour
{
	/// <summary>
	/// Counts Update calls, not seconds: 180 frames is about 3 seconds at 60 fps.
	/// </summary>
	public int m_timer = 3 * 60;
	
	// Use this for initialization
	void Start () {		
	}
	
	// Update is called once per frame
	void Update () {

		m_timer --;
		if(m_timer < 0)
		{
			// Destroys the whole root object, not just this component, after 181 updates.
			Destroy( transform.root.gameObject );
		}
		
	}
}
