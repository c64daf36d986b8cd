/// <summary>
/// Supplies the three static callbacks that LevelSystem.Init wires into its idle state; entry, exec
/// and exit all ignore their buffer argument and do nothing.
/// </summary>
public class LevelSystemStateMachine {
	public LevelSystemStateMachine() {
	}
	//-----------------------------------------------
	public static void state_idle_entry(UnityEngine.Object buffer) {
	}
	//-----------------------------------------------
	public static void state_idle_exec(UnityEngine.Object buffer) {
	}
	//-----------------------------------------------
	public static void state_idle_exit(UnityEngine.Object buffer) {
	}
	//-----------------------------------------------
}
