// Stand-in for Moments (the GIF recorder for Unity): Recorder, RecorderState and the Worker that encodes.
// While recording, the Recorder takes a frame of the screen's size (m_Width wide, the height from the
// screen's aspect) m_FramePerSecond times a second during its Update and keeps the last
// m_BufferSize seconds of them. There is no renderer here, so each frame is blank (black).
// Save(filename) prepares the frames (one a frame, as Moments' coroutine does), raises
// OnPreProcessingDone, then the Worker writes a real GIF file SaveFolder/filename.gif, encoded with
// SixLabors.ImageSharp: one frame each Update of the Recorder (instead of Moments' thread, so that a run
// is the same each time), raising OnFileSaveProgress(id, percent) for each frame and
// OnFileSaved(id, filepath) when the file is written. Worker.StopThreadSafe stops it unsaved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using GifFrame = SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>;

namespace Moments
{
    public enum RecorderState
    {
        Recording,
        Paused,
        PreProcessing,
        Saving,
        SavedComplete
    }

    public sealed class Worker
    {
        static int s_workerId = 1;

        public int m_Id;
        public bool m_bStopThread;
        public bool m_bDone;
        public List<GifFrame> m_Frames;
        public string m_FilePath;
        public int m_Repeat;
        public int m_FrameDelay;
        public int m_CurrentFrame;
        public GifFrame m_Gif;
        public Action<int, float> m_OnFileSaveProgress;
        public Action<int, string> m_OnFileSaved;

        public Worker()
        {
            m_Id = s_workerId++;
        }

        public void StopThreadSafe()
        {
            m_bStopThread = true;
        }

        // adds the next frame to the GIF, and writes the file after the last one
        public void step()
        {
            if (m_bDone || m_bStopThread) return;

            if (m_CurrentFrame < m_Frames.Count)
            {
                GifFrame frame = m_Frames[m_CurrentFrame];
                frame.Frames.RootFrame.Metadata.GetGifMetadata().FrameDelay = m_FrameDelay;
                if (m_Gif == null)
                {
                    m_Gif = frame.Clone();
                    m_Gif.Metadata.GetGifMetadata().RepeatCount = (ushort)Math.Max(0, m_Repeat);
                }
                else
                {
                    m_Gif.Frames.AddFrame(frame.Frames.RootFrame);
                }
                m_CurrentFrame++;

                if (m_OnFileSaveProgress != null) m_OnFileSaveProgress(m_Id, (float)m_CurrentFrame / m_Frames.Count);
                return;
            }

            using (FileStream stream = File.Create(m_FilePath))
            {
                m_Gif.SaveAsGif(stream);
            }
            m_Gif.Dispose();
            m_Gif = null;
            m_bDone = true;

            if (m_OnFileSaved != null) m_OnFileSaved(m_Id, m_FilePath);
        }
    }

    public sealed class Recorder : MonoBehaviour
    {
        public bool m_AutoAspect = true;
        public int m_Width = 320;
        public int m_Height = 200;
        public int m_FramePerSecond = 15;
        public int m_Repeat = 0;
        public float m_BufferSize = 3f;

        public RecorderState State { get; set; }
        public string SaveFolder { get; set; }

        public Action OnPreProcessingDone;
        public Action<int, float> OnFileSaveProgress;
        public Action<int, string> OnFileSaved;

        public Worker m_workerThread;

        int m_MaxFrameCount;
        float m_Time;
        float m_TimePerFrame;
        Queue<GifFrame> m_Frames;

        public Recorder()
        {
            State = RecorderState.Paused;
        }

        public int frameCount { get { return m_Frames == null ? 0 : m_Frames.Count; } }

        void Awake()
        {
            Init();
        }

        void Init()
        {
            State = RecorderState.Paused;
            ComputeHeight();
            m_MaxFrameCount = Mathf.RoundToInt(m_BufferSize * m_FramePerSecond);
            m_TimePerFrame = 1f / m_FramePerSecond;
            m_Time = 0f;
            if (m_Frames == null) m_Frames = new Queue<GifFrame>();
            if (SaveFolder == null) SaveFolder = Application.persistentDataPath;
        }

        void ComputeHeight()
        {
            if (!m_AutoAspect) return;

            m_Height = Mathf.RoundToInt(m_Width / ((float)Screen.width / Screen.height));
        }

        public void Record()
        {
            if (m_Frames == null) Init();
            State = RecorderState.Recording;
        }

        public void Pause()
        {
            State = RecorderState.Paused;
        }

        public void Save(string filename)
        {
            if (State == RecorderState.PreProcessing)
            {
                Debug.LogWarning("Attempting to save during the pre-processing step.");
                return;
            }

            if (m_Frames == null || m_Frames.Count == 0)
            {
                Debug.LogWarning("Nothing to save. Maybe you forgot to start the recorder?");
                return;
            }

            State = RecorderState.PreProcessing;
            StartCoroutine(PreProcess(filename));
        }

        public void FlushMemory()
        {
            if (State == RecorderState.PreProcessing)
            {
                Debug.LogWarning("Attempting to flush memory during the pre-processing step.");
                return;
            }

            if (m_Frames == null) return;

            foreach (GifFrame frame in m_Frames) frame.Dispose();
            m_Frames.Clear();
        }

        IEnumerator PreProcess(string filename)
        {
            string filepath = SaveFolder + "/" + filename + ".gif";
            List<GifFrame> frames = new List<GifFrame>(m_Frames.Count);

            foreach (GifFrame frame in m_Frames)
            {
                frames.Add(frame.Clone());
                yield return null;
            }

            if (OnPreProcessingDone != null) OnPreProcessingDone();

            m_workerThread = new Worker();
            m_workerThread.m_Frames = frames;
            m_workerThread.m_FilePath = filepath;
            m_workerThread.m_Repeat = m_Repeat;
            m_workerThread.m_FrameDelay = Mathf.RoundToInt(m_TimePerFrame * 100f);
            m_workerThread.m_OnFileSaveProgress = OnFileSaveProgress;
            m_workerThread.m_OnFileSaved = OnFileSaved;
        }

        void Update()
        {
            if (m_workerThread != null) m_workerThread.step();

            if (State != RecorderState.Recording) return;

            m_Time += Time.unscaledDeltaTime;

            if (m_Time >= m_TimePerFrame)
            {
                // the oldest frame is dropped when the buffer is full
                while (m_Frames.Count >= m_MaxFrameCount) m_Frames.Dequeue().Dispose();

                m_Frames.Enqueue(new GifFrame(m_Width, m_Height, new Rgba32(0, 0, 0, 255)));
                m_Time -= m_TimePerFrame;
            }
        }
    }
}
