// Plain stand-in for the Unity engine (UnityEngine), written for this port from the game's calls; not Unity's code.
// No sound is played: an AudioSource only keeps time, so isPlaying turns false once the clip's length has passed.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public enum FFTWindow { Rectangular, Triangle, Hamming, Hanning, Blackman, BlackmanHarris }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;

        internal bool m_Playing, m_Paused;
        internal double m_Start;
        internal float m_PausedAt;
        internal AudioClip m_LastOneShot;

        public bool isPlaying
        {
            get { return m_Playing && clip && (loop || Player.clock - m_Start < clip.length); }
        }

        public float time
        {
            get
            {
                if (m_Paused) return m_PausedAt;
                if (!isPlaying) return 0f;
                float t = (float)(Player.clock - m_Start);
                return loop && clip.length > 0f ? t % clip.length : t;
            }
            set
            {
                m_Start = Player.clock - value;
                if (m_Paused) m_PausedAt = value;
            }
        }

        public void Play()
        {
            m_Start = Player.clock - (m_Paused ? m_PausedAt : 0f);
            m_Playing = true;
            m_Paused = false;
        }

        public void Stop()
        {
            m_Playing = false;
            m_Paused = false;
        }

        public void Pause()
        {
            if (!isPlaying) return;
            m_PausedAt = time;
            m_Paused = true;
            m_Playing = false;
        }

        public void PlayOneShot(AudioClip clip) { m_LastOneShot = clip; }

        public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
        {
            if (samples != null) Array.Clear(samples, 0, samples.Length);
        }
    }
}
