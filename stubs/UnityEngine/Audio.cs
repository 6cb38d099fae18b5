// Stand-in for UnityEngine.AudioSource: holds clip, volume, loop and mute; nothing sounds. A non-looping
// source plays for its clip's length (a blank clip is silent and of no length).
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        bool m_Playing;
        float m_StartTime;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }

        public bool isPlaying
        {
            get
            {
                if (!m_Playing) return false;
                if (loop) return true;
                float length = clip != null ? clip.length : 0f;
                return Time.unscaledTime - m_StartTime < length;
            }
        }

        public void Play()
        {
            m_Playing = clip != null;
            m_StartTime = Time.unscaledTime;
        }

        public void PlayOneShot(AudioClip clip) { }
        public void Stop() { m_Playing = false; }
    }
}
