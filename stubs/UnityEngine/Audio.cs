// Stand-in for Unity's audio: state only. An AudioSource keeps what it plays; nothing is heard.
namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        bool m_playing;
        public AudioClip clip;
        public AudioClip m_lastOneShot;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;

        public bool isPlaying { get { return m_playing; } }
        public void Play() { m_playing = clip != null; }
        public void PlayDelayed(float delay) { Play(); }
        public void Stop() { m_playing = false; }
        public void PlayOneShot(AudioClip c, float volumeScale) { m_lastOneShot = c; }
    }
}
