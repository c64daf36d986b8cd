/*
 * A state holds entry, exec and exit callbacks; on a change the machine calls the old state's exit
 * and then the new state's entry.
 */
using UnityEngine;

public class State
{
	public delegate void _lpfnState(Object buffer);
	public _lpfnState m_lpfnEntry;
	public _lpfnState m_lpfnExec;
	public _lpfnState m_lpfnExit;
}

public class StateMachine
{
	public State m_prevState;
	public State m_currentState;
	public State m_nextState;

	public void entry(Object buffer = null)
	{
		m_currentState.m_lpfnEntry(buffer);
	}

	public void exec(Object buffer = null)
	{
		m_currentState.m_lpfnExec(buffer);
	}

	public void exit(Object buffer)
	{
		m_currentState.m_lpfnExit(buffer);
	}

	public void changeState(State newState, Object buffer = null)
	{
		m_prevState = m_currentState;
		m_currentState = newState;
		m_prevState.m_lpfnExit(buffer);
		
		entry(buffer);
	}
}
