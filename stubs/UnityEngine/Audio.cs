// Stand-in for Unity's audio: state only. An AudioSource keeps what it plays; nothing is heard.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1f;
        public int samples = 44100;
        public int frequency = 44100;
        public int channels = 1;
    }

    public class AudioSource : Behaviour
    {
        bool m_playing;
        public AudioClip clip;
        public AudioClip m_lastOneShot;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public float time;
        public float spatialBlend;
        public int priority = 128;
        public bool ignoreListenerVolume;

        public bool isPlaying { get { return m_playing; } }
        public void Play() { m_playing = clip != null; }
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { Play(); }
        public void Stop() { m_playing = false; }
        public void Pause() { m_playing = false; }
        public void UnPause() { m_playing = clip != null; }
        public void PlayOneShot(AudioClip c) { m_lastOneShot = c; }
        public void PlayOneShot(AudioClip c, float volumeScale) { m_lastOneShot = c; }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
        public static bool pause;
    }
}
