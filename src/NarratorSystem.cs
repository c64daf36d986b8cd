/*
 * Drives a narrator portrait's sprite frame by frame from two integers: a mood, which picks the
 * sprite family, and an action, which picks how often frames change. Init builds m_gui and
 * loadResources fills the sprite fields, so both come before Update. Callers set an action through
 * setActionType, setActionDuration and setActionLoop, and a mood through setMoodType and
 * setMoodDuration. Update, which the owner must call each frame since this is not a MonoBehaviour,
 * counts both timers down, returning the action to idle and the mood to normal.
 */
using UnityEngine;
using UnityEngine.UI;

public class NarratorSystem
{
	//mood
	public const int MOOD_NORMAL				= 100;
	public const int MOOD_SCARED				= 200;
	public const int MOOD_SHOCKED				= 300;
	public const int MOOD_ANGRY					= 400;
	public const int MOOD_CLAP_HAND				= 500;
	public const int MOOD_HAPPY					= 600;
	public const int MOOD_CRY					= 700;
	//actions
	public const int ACTION_TYPE_IDLE			= 1; 
	public const int ACTION_TYPE_TALK			= 2;
	public const int ACTION_TYPE_SHOCKED	 	= 3;
	public const int ACTION_TYPE_ANGRY			= 4;
	public const int ACTION_TYPE_HAPPY			= 5;
	public const int ACTION_TYPE_CLAP_HAND 		= 6;
	public const int ACTION_TYPE_CRY			= 7;
	
	//resources
	public Sprite m_sprite_normal_idle;
	public Sprite m_sprite_normal_talk_1;
	public Sprite m_sprite_normal_talk_2;

	public Sprite m_sprite_scared_talk_1;
	public Sprite m_sprite_scared_talk_2;

	public Sprite m_sprite_shocked_1;
	public Sprite m_sprite_shocked_2;
	public Sprite m_sprite_shocked_3;
	
	public Sprite m_sprite_angry;
	
	public Sprite m_sprite_happy_smile_1;
	public Sprite m_sprite_happy_smile_2;
	
	public Sprite m_sprite_clap_hand_1;
	public Sprite m_sprite_clap_hand_2;
	
	public Sprite m_sprite_cry_1;
	public Sprite m_sprite_cry_2;
	public Sprite m_sprite_cry_3;
	public Sprite m_sprite_cry_4;
	
	// ---------------
	public int m_stimuli;
	public int m_action;
	/// <summary>
	/// Frames left until the next action tick; reloaded from m_action_duration at each tick.
	/// </summary>
	public int m_action_timer;
	public int m_action_duration;
	/// <summary>
	/// Ticks left before the action falls back to idle.
	/// </summary>
	public int m_action_loop;
	public int m_mood;
	/// <summary>
	/// Frames left before the mood falls back to normal.
	/// </summary>
	public int m_mood_timer;
	public int m_mood_duration;
	
	public NarratorGUISystem m_gui;
	
	// ---------------
	public NarratorSystem()
	{
	}
	
	// ---------------
	public void Init()
	{
		m_mood				= MOOD_NORMAL;
		m_action			= ACTION_TYPE_IDLE;
		m_mood_timer		= 0;
		m_mood_duration		= 0;
		m_action_timer		= 0;
		m_action_duration	= 0;
		m_action_loop		= 0;
		m_stimuli			= 0;
		
		// Every show, hide and dialog call goes through m_gui, so none of them may run before
		// Init.
		m_gui	= new NarratorGUISystem( GameEngine.m_CameraSecondary );
	}
	
	// ----------------------
	public void loadResources()
	{
		m_sprite_normal_idle	= Resources.Load<Sprite>("beary_normal");
		m_sprite_normal_talk_1	= Resources.Load<Sprite>("beary_talk1");
		m_sprite_normal_talk_2	= Resources.Load<Sprite>("beary_talk2");
		
		m_sprite_scared_talk_1	= Resources.Load<Sprite>("beary_scary_talk1");
		m_sprite_scared_talk_2	= Resources.Load<Sprite>("beary_scary_talk2");
		
		m_sprite_shocked_1		= Resources.Load<Sprite>("beary_shocked1");
		m_sprite_shocked_2		= Resources.Load<Sprite>("beary_shocked2");
		m_sprite_shocked_3		= Resources.Load<Sprite>("beary_shocked3");
		
		m_sprite_angry			= Resources.Load<Sprite>("beary_angry");
		
		m_sprite_happy_smile_1	= Resources.Load<Sprite>("beary_happy1");
		m_sprite_happy_smile_2	= Resources.Load<Sprite>("beary_happy2");
		
		m_sprite_clap_hand_1	= Resources.Load<Sprite>("beary_clap_hand1");
		m_sprite_clap_hand_2	= Resources.Load<Sprite>("beary_clap_hand2");
		
		m_sprite_cry_1			= Resources.Load<Sprite>("beary_cry1");
		m_sprite_cry_2			= Resources.Load<Sprite>("beary_cry2");
		m_sprite_cry_3			= Resources.Load<Sprite>("beary_cry3");
		m_sprite_cry_4			= Resources.Load<Sprite>("beary_cry4");
	}
	
	// ---------------
	public void setActionType( int actionType )
	{
		m_action = actionType;
	}

	// ---------------
	public void setMoodType( int moodType ) 
	{
		m_mood = moodType;
	}
	
	// ---------------
	public void setActionDuration( int duration )
	{
		// The timer is reloaded too, so this restarts the count; with 0 the timer reloads to 0 and
		// every Update becomes a tick.
		m_action_duration = duration;
		m_action_timer = m_action_duration;
	}
	
	// ---------------
	public void setActionLoop( int nLoops )
	{
		// Counts ticks, not frames: with duration 5 and 3 loops the sprite changes on the 5th,
		// 10th and 15th Update, and after the 15th the action is idle. A value of 0 or less ends
		// the action on its first tick.
		m_action_loop = nLoops;
	}
	
	// ---------------
	public void setMoodDuration( int duration )
	{
		// Without this call the timer is 0, so a mood set by setMoodType is reset on the very next
		// Update.
		m_mood_duration = duration;
		m_mood_timer = m_mood_duration;
	}
	
	// ---------------
	public void recoverMood()
	{
		// Once the timer reaches zero it is pinned back to 0, so later calls only move it between
		// -1 and 0 until setMoodDuration reloads it.
		m_mood_timer--;
		if( m_mood_timer <= 0 )
		{
			m_mood			= MOOD_NORMAL;
			m_mood_timer	= 0;
			m_stimuli		= 0;
		}
	}
	
	// ----------------------
	public void showNarratorAt( Vector3 position )
	{
		// destroyGUI is called before createGUIPrefab on each call, and the position is set last
		// because it is written to m_prefabGUI, which is read only after createGUIPrefab has run.
		m_gui.destroyGUI();
		m_gui.createGUIPrefab();
		m_gui.showGUI();
		
		m_gui.m_prefabGUI.transform.position = position;
	}
	
	// ----------------------
	public void hideNarrator()
	{
		m_gui.destroyGUI();
	}
	
	// ----------------------
	public void showDialogSmall( string text )
	{
		m_gui.showDialogSmall( text );
	}
	
	// ----------------------
	public void hideDialogSmall()
	{
		m_gui.hideDialogSmall();
	}
	
	// ----------------------
	public void showDialogBig( string text )
	{
		m_gui.showDialogBig( text );
	}
	
	// ----------------------
	public void hideDialogBig()
	{
		m_gui.hideDialogBig();
	}
	
	// ---------------
	public void Update()
	{
		//recover mood
		recoverMood();
		
		// The mood was recovered above, so it keeps timing out while no narrator image exists;
		// only the sprite work is skipped.
		if( m_gui.m_narrator == null )
		{
			return;
		}
		
		//action
		if( m_action == ACTION_TYPE_IDLE )
		{
			// Idle rewrites the idle sprite every frame and uses neither the timer nor the loop
			// count.
			m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_normal_idle;
		}
		else if( m_action == ACTION_TYPE_SHOCKED )
		{
			// Shocked, cry, clap and talk share one tick pattern: count down, and at 0 reload the
			// timer, spend one loop, switch to idle when loops run out, then still pick this
			// tick's sprite, so the last frame before idle comes from this action.
			m_action_timer--;
			
			if( m_action_timer <= 0 )
			{
				m_action_timer = m_action_duration;
				m_action_loop--;
				if( m_action_loop <= 0 )
				{
					setActionType( ACTION_TYPE_IDLE );
				}
				
				
				if( m_mood == MOOD_SHOCKED )
				{
					// Random.Range with int bounds excludes the upper bound, so rand is 0, 1 or 2,
					// each equally likely; outside the shocked mood only the middle frame is held.
					int rand = Random.Range( 0, 3 );
					if( rand == 0 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_shocked_1;
					}
					else if( rand == 1 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_shocked_2;
					}
					else if( rand == 2 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_shocked_3;
					}
				}
				else
				{
					m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_shocked_2;
				}
			}
		}
		else if( m_action == ACTION_TYPE_ANGRY )
		{
			// Angry has no timer: it keeps the angry sprite until recoverMood, earlier in this
			// same Update, has set the mood back to normal.
			m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_angry;
			
			if( m_mood == MOOD_NORMAL )
			{
				setActionType( ACTION_TYPE_IDLE );
			}
		}
		else if( m_action == ACTION_TYPE_CRY )
		{
			m_action_timer--;
			
			if( m_action_timer <= 0 )
			{
				m_action_timer = m_action_duration;
				m_action_loop--;
				if( m_action_loop <= 0 )
				{
					setActionType( ACTION_TYPE_IDLE );
				}
				
				
				if( m_mood == MOOD_CRY )
				{
					// Four equally likely frames, 0 to 3; without the cry mood cry_1 is held
					// instead.
					int rand = Random.Range( 0, 4 );
					if( rand == 0 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_cry_1;
					}
					else if( rand == 1 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_cry_2;
					}
					else if( rand == 2 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_cry_3;
					}
					else if( rand == 3 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_cry_4;
					}
				}
				else
				{
					m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_cry_1;
				}
			}
		}
		else if( m_action == ACTION_TYPE_CLAP_HAND )
		{
			m_action_timer--;
			if( m_action_timer <= 0 )
			{
				m_action_timer = m_action_duration;
				m_action_loop--;
				if( m_action_loop <= 0 )
				{
					setActionType( ACTION_TYPE_IDLE );
				}
				
				
				if( m_mood == MOOD_CLAP_HAND )
				{
					// Alternates the two clap frames each tick, starting on clap_hand_1 when the
					// current sprite is neither, for example other, clap_1, clap_2, clap_1 over
					// three ticks; outside the clap mood clap_hand_2 is held.
					if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_clap_hand_1 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_clap_hand_2;
					}
					else if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_clap_hand_2 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_clap_hand_1;
					}
					else
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_clap_hand_1;
					}
				}
				else
				{
					m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_clap_hand_2;
				}
			}
		}
		else if( m_action == ACTION_TYPE_HAPPY )
		{
			// The first smile frame is written every frame, before the tick check.
			m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_happy_smile_1;
			
			m_action_timer--;
			if( m_action_timer <= 0 )
			{
				m_action_timer = m_action_duration;
				m_action_loop--;
				if( m_action_loop <= 0 )
				{
					setActionType( ACTION_TYPE_IDLE );
				}
				
				
				if( m_mood == MOOD_CLAP_HAND )
				{
					if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_clap_hand_1 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_clap_hand_2;
					}
					else if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_clap_hand_2 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_clap_hand_1;
					}
				}
			}
		}
		else if( m_action == ACTION_TYPE_TALK )
		{
			m_action_timer--;
			if( m_action_timer <= 0 )
			{
				m_action_timer = m_action_duration;
				m_action_loop--;
				if( m_action_loop <= 0 )
				{
					setActionType( ACTION_TYPE_IDLE );
				}
				
				
				// The sprite for a talk tick depends on the mood; a mood with no branch here, such
				// as angry, leaves the current sprite in place.
				if( m_mood == MOOD_NORMAL )
				{
					// From the idle frame the next is talk_1, talk_2 or idle at one in three each,
					// and any other frame goes back to idle, so the mouth opens at most every
					// second tick.
					if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_normal_idle )
					{
						int rand = Random.Range( 0, 3 );
						
						if( rand == 0 )
						{
							m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_normal_talk_1;
						}
						else if( rand == 1 )
						{
							m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_normal_talk_2;
						}
						else
						{
							m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_normal_idle;
						}
					}
					else if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_normal_talk_1 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_normal_idle;
					}
					else if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_normal_talk_2 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_normal_idle;
					}
					else
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_normal_idle;
					}
				}
				else if( m_mood == MOOD_SCARED )
				{
					// Scared talk swaps its two frames, starting on scared_talk_1 from any other
					// sprite; the happy and clap branches below follow the same pattern.
					if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_scared_talk_1 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_scared_talk_2;
					}
					else if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_scared_talk_2 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_scared_talk_1;
					}
					else
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_scared_talk_1;
					}
				}
				else if( m_mood == MOOD_SHOCKED )
				{
					int rand = Random.Range( 0, 3 );
					
					if( rand == 0 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_shocked_1;
					}
					else if( rand == 1 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_shocked_2;
					}
					else if( rand == 2 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_shocked_3;
					}
				}
				else if( m_mood == MOOD_CRY )
				{
					int rand = Random.Range( 0, 4 );
					
					if( rand == 0 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_cry_1;
					}
					else if( rand == 1 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_cry_2;
					}
					else if( rand == 2 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_cry_3;
					}
					else if( rand == 3 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_cry_4;
					}
				}
				else if( m_mood == MOOD_HAPPY )
				{
					if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_happy_smile_1 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_happy_smile_2;
					}
					else if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_happy_smile_2 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_happy_smile_1;
					}
					else
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_happy_smile_1;
					}
				}
				else if( m_mood == MOOD_CLAP_HAND )
				{
					if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_clap_hand_1 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_clap_hand_2;
					}
					else if( m_gui.m_narrator.GetComponent<Image>().sprite == m_sprite_clap_hand_2 )
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_clap_hand_1;
					}
					else
					{
						m_gui.m_narrator.GetComponent<Image>().sprite = m_sprite_clap_hand_1;
					}
				}
			}
		}
	}
}
