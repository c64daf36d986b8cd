/// <summary>
/// Tracks a preloading progress value, runs a small state machine and sends the value to a
/// progress-bar GUI. The constructor does nothing, so Init must run before Update, resetProgress or
/// runProgress, because Init creates the GUI, the three states and the machine that those methods
/// use. Update passes each frame to the machine's exec, and runProgress eases m_progress toward a
/// target and reports it to m_gui. The pause flag is only stored and returned here; nothing in this
/// class acts on it.
/// </summary>
public class PreloadingProgressSystem
{
    public int m_nTasks;
    public int m_currentTask;

    public int m_transitionTimer;
    public int m_transitionDuration;

    public float m_progress;
    public bool m_bPaused;
    public int m_pauseTimer;

    public PreloadingProgressGUISystem m_gui;

    public State m_stateIdle;
    public State m_statePreloadInit;
    public State m_statePreloadAudio;

    public StateMachine m_stateMachine;

    public PreloadingProgressSystem()
    {

    }

    public void Init()
    {
        this.m_gui = new PreloadingProgressGUISystem();

        this.m_nTasks = 0;
        this.m_currentTask = 0;

        this.m_transitionDuration = 0;
        // The timer starts equal to the duration, which Init has just set to 0.
        this.m_transitionTimer = this.m_transitionDuration;

        this.m_progress = 0F;

        this.m_bPaused = false;


        this.m_stateIdle = new State();
        this.m_stateIdle.m_lpfnEntry = PreloadingProgressStateMachine.state_idle_entry;
        this.m_stateIdle.m_lpfnExec = PreloadingProgressStateMachine.state_idle_exec;
        this.m_stateIdle.m_lpfnExit = PreloadingProgressStateMachine.state_idle_exit;



        this.m_statePreloadInit = new State();
        this.m_statePreloadInit.m_lpfnEntry = PreloadingProgressStateMachine.state_preloading_init_entry;
        this.m_statePreloadInit.m_lpfnExec = PreloadingProgressStateMachine.state_preloading_init_exec;
        this.m_statePreloadInit.m_lpfnExit = PreloadingProgressStateMachine.state_preloading_init_exit;

        this.m_statePreloadAudio = new State();
        this.m_statePreloadAudio.m_lpfnEntry = PreloadingProgressStateMachine.state_idle_entry;
        this.m_statePreloadAudio.m_lpfnExec = PreloadingProgressStateMachine.state_idle_exec;
        this.m_statePreloadAudio.m_lpfnExit = PreloadingProgressStateMachine.state_idle_exit;


        this.m_stateMachine = new StateMachine();
        this.m_stateMachine.m_prevState = null;
        // The current state is set before entry(null), so the start-up call targets idle and no
        // previous state is recorded.
        this.m_stateMachine.m_currentState = this.m_stateIdle;

        this.m_stateMachine.entry(null);
    }

    public void resetProgress()
    {
        this.m_progress = 0.0F;
        this.m_gui.setProgressBar(this.m_progress);
    }

    public void runProgress(float targetProgress)
    {
        // Each call moves 20% of the remaining gap. From 0 toward 1 this gives 0.2, then 0.36,
        // then 0.488, so the value approaches the target without passing it, and it eases downward
        // the same way when the target is lower.
        float amountDifference = targetProgress - this.m_progress;
        float pace = 0.2F;
        this.m_progress += amountDifference * pace;

        this.m_gui.setProgressBar(this.m_progress);
    }

    public void pause()
    {
        this.m_bPaused = true;
    }
    public void resume()
    {
        this.m_bPaused = false;
    }
    public bool isPaused()
    {
        return this.m_bPaused;
    }

    public void Update()
    {
        this.m_stateMachine.exec(null);
    }
}
