/*
 * Drives a timed GIF capture through the Moments Recorder on the same GameObject and mirrors its
 * state in the game's menu GUI. Record starts capture and a coroutine that waits m_duration
 * seconds and then calls Save, unless stopAndSave or a cancel stops it first. The Recorder reports
 * back through three callbacks wired in Start, which set its State and m_Progress. Update polls
 * that State every frame to refresh the progress bar, text and buttons. When the state reaches
 * SavedComplete it runs SaveCompleted, which shows the saved prompt. Start must run before any
 * other method, because every method uses m_Recorder.
 */
using UnityEngine;
using System.Collections;
using Moments;

public class GifRecorder : MonoBehaviour 
{
	Recorder m_Recorder;
	/// <summary>
	/// Save progress as a percentage from 0 to 100, set by OnFileSaveProgress; Update and
	/// updateWaitForRecordingProgress scale it back to a 0–1 fraction.
	/// </summary>
	float m_Progress;
	bool m_IsSaving;

	/// <summary>
	/// Time.time when the timed coroutine began; Update measures recording progress from this
	/// value.
	/// </summary>
	public float m_timerBegin;
	public float m_duration;

	/// <summary>
	/// Folder and name passed to the last Save call; CancelSave joins them to find the file to
	/// delete.
	/// </summary>
	string m_LastFile = string.Empty;

	string m_fileName = string.Empty;
	string m_folderName = string.Empty;

	private GIFRecorderFileSavedGUISystem m_promptFileSavedGUISystem;
	private GIFRecorderWaitForRecordingGUISystem m_promptWaitForRecordingGUISystem;
	
	public void Start() 
	{	
		m_Recorder = GetComponent<Recorder>();
		// The Recorder calls these handlers as encoding advances, and they are the only place in
		// this class that sets the Saving and SavedComplete states.
		m_Recorder.OnPreProcessingDone = OnProcessingDone;
		m_Recorder.OnFileSaveProgress = OnFileSaveProgress;
		m_Recorder.OnFileSaved = OnFileSaved;
		// Overwrites any value set in the Inspector, so every recording lasts 10 seconds unless
		// code changes it after Start.
		m_duration = 10.00f;
	}
	
	void OnProcessingDone() 
	{
		 m_IsSaving = true;
	}
	
	void OnFileSaveProgress( int id, float percent ) 
	{
		// The fraction becomes a percentage, so 0.42 is stored as 42; the State is forced to
		// Saving so Update shows the saving display.
		m_Progress = percent * 100;			

		m_Recorder.State = RecorderState.Saving;
	}

	void OnFileSaved( int id, string filepath ) 
	{
		m_Recorder.State = RecorderState.SavedComplete;
		m_LastFile = filepath;
		m_IsSaving = false;		
	}

	void OnDestroy() 
	{
		m_Recorder.FlushMemory();
	}

	public void Record()
	{
		m_Recorder.Record();
		// The coroutine runs on the Recorder component, so the StopAllCoroutines calls on the
		// Recorder are what cancel the pending automatic Save.
		m_Recorder.StartCoroutine( WaitingForRecording() );
	}
	
	public void Pause()
	{
		m_Recorder.Pause();
	}

	public void Stop()
	{
		m_Recorder.Pause();
		m_Recorder.FlushMemory();
		m_Progress = 0.00f;
	}

	public void CancelRecord()
	{
		Pause();
		m_Recorder.FlushMemory();

		m_Recorder.StopAllCoroutines();
	}

	public void CancelSave()
	{
		// Stops the worker thread, clears the captured frames and the timed coroutine, then
		// deletes the file that the last Save targeted.
		m_Recorder.m_workerThread.StopThreadSafe();

		Pause();
		m_Recorder.FlushMemory();
		m_Progress = 0.00f;

		m_Recorder.StopAllCoroutines();

		string deleteTheFile = m_folderName + "/" + m_fileName;
		GameEngine.m_recorder.DeleteFile(deleteTheFile);
	}

	public void DeleteFile(string file) {

		if (System.IO.File.Exists(file))
		{
			System.IO.File.Delete(file);
		}
	}

	public void Save() 
	{		
		Pause();

		// Builds a name of the form year-monthday-hourminutesecond, so two saves within the same
		// second get the same name.
		string timeString = System.DateTime.Now.ToString("yyyy-MMdd");
		timeString += "-";
		timeString += System.DateTime.Now.ToString("HHmmss");

		m_fileName = timeString;		

		m_folderName = "/mnt/sdcard/LittleRescueMachine";

		// Creates the folder when it is missing so the Recorder has somewhere to write.
		if (!System.IO.Directory.Exists(m_folderName) ) 
		{
			System.IO.Directory.CreateDirectory(m_folderName);	
		}										

		m_Recorder.SaveFolder = m_folderName;
		m_Recorder.Save( m_fileName );
		m_Progress = 0.00f; 
	}

	IEnumerator WaitingForRecording()
	{
		m_timerBegin = Time.time;
		yield return new WaitForSeconds(m_duration);
		
		// Reached only if the coroutine was not stopped during the wait.
		Save();
	}

	public bool isRecording()
	{
		return m_Recorder.State == RecorderState.Recording;
	}

	public bool isPreprocessing()
	{
		return m_Recorder.State == RecorderState.PreProcessing;
	}	

	public bool isPaused()
	{
		return m_Recorder.State == RecorderState.Paused;
	}

	public bool isSaving()
	{
		return m_Recorder.State == RecorderState.Saving;
	}	

	public bool isSavedCompleted()
	{
		return m_Recorder.State == RecorderState.SavedComplete;
	}	

	/// <summary>
	/// Runs every frame while the State stays SavedComplete. It hides the recorder bar and
	/// recreates the saved prompt, building the prompt object only the first time.
	/// </summary>
	public void SaveCompleted()
	{
		Pause();
		m_Recorder.FlushMemory();

		GameEngine.m_menuGUISystem.hideRecorderGUI();

		if (m_promptFileSavedGUISystem == null)
		{
			m_promptFileSavedGUISystem = new GIFRecorderFileSavedGUISystem(GameEngine.m_CameraSecondary);
		}

		
		m_promptFileSavedGUISystem.createGUIPrefab();
		m_promptFileSavedGUISystem.setupGUIPosition();
		m_promptFileSavedGUISystem.showGUI();

		m_promptFileSavedGUISystem.updateText();
	}

	public void showWaitForRecordingGUI()
	{
		if (m_promptWaitForRecordingGUISystem == null)
		{
			m_promptWaitForRecordingGUISystem = new GIFRecorderWaitForRecordingGUISystem(GameEngine.m_CameraSecondary);
		}

		
		m_promptWaitForRecordingGUISystem.createGUIPrefab();
		m_promptWaitForRecordingGUISystem.setupGUIPosition();
		m_promptWaitForRecordingGUISystem.showGUI();

		m_promptWaitForRecordingGUISystem.updateText();
	}

	public void hideWaitForRecordingGUI()
	{
		if (m_promptWaitForRecordingGUISystem != null)
		{
			m_promptWaitForRecordingGUISystem.destroyGUI();
		}
	}

	public void stopAndSave()
	{
		// Acts only while recording. The timed coroutine is stopped before saving so that it
		// cannot call Save a second time when its wait ends.
		if (!isRecording()) return;

		m_Recorder.StopAllCoroutines();
		Save();
	}

	public void updateWaitForRecordingProgress()
	{
		// Requires showWaitForRecordingGUI to have run first, because that method creates the
		// prompt object used here.
		float progress = (m_Progress * 0.01f);
		m_promptWaitForRecordingGUISystem.setRecorderProgress(progress);
	}

	public void CancelAll()
	{
		// Goes through GameEngine.m_recorder and cancels whichever stage is active; in any other
		// state it does nothing.
		if (GameEngine.m_recorder.isRecording())
		{
			GameEngine.m_recorder.CancelRecord();
			
			GameEngine.m_menuGUISystem.hideRecorderGUI();	
		}
		else if (GameEngine.m_recorder.isSaving())
		{
			GameEngine.m_recorder.CancelSave();
			
			GameEngine.m_menuGUISystem.hideRecorderGUI();	
		}
	}

	void Update() 
	{
		if (m_Recorder.State == RecorderState.Recording)
		{			
			// The elapsed share of the duration, clamped to 0–1; 3.4 s into a 10 s recording gives
			// 0.34.
			float progress = (Time.time - m_timerBegin) / m_duration;
			
			if (progress > 1.00f) progress = 1.00f;
			else if(progress < 0.00f) progress = 0.00f;

			GameEngine.m_menuGUISystem.setRecorderProgress(progress);

			string text = GameEngine.m_languageSystem.getRecorderRecordingText();
			// The seconds left, truncated: 10 - 3.4 = 6.6 is shown as 6.
			text += ((int)(m_duration - (progress * m_duration))).ToString();

			GameEngine.m_menuGUISystem.setRecorderText(text);

			GameEngine.m_menuGUISystem.animateRecordingIcon();

			GameEngine.m_menuGUISystem.displayButtonRecordCancel();
		}
		else if (m_Recorder.State == RecorderState.Saving)
		{
			// show saving progress
			float progress = m_Progress * 0.01f;			
			GameEngine.m_menuGUISystem.setRecorderProgress(progress);
			
			// show saving text
			string text = GameEngine.m_languageSystem.getRecorderSavingText();
			GameEngine.m_menuGUISystem.setRecorderText(text);

			if (GameEngine.m_menuGUISystem != null) GameEngine.m_menuGUISystem.displayButtonRecordCancel();

			// When the worker thread has been flagged to stop, moving to Paused ends the saving
			// display on the next frame.
			if (m_Recorder.m_workerThread.m_bStopThread)
			{
				m_Recorder.State = RecorderState.Paused;
			}

			GameEngine.m_menuGUISystem.hideRecorderFrameIconOnly();
		}
		else if (m_Recorder.State == RecorderState.Paused)
		{
			if (GameEngine.m_menuGUISystem != null) GameEngine.m_menuGUISystem.displayButtonRecordStart();
		}
		else if(m_Recorder.State == RecorderState.SavedComplete)
		{
			SaveCompleted();
		}
	}	
}
