// Plain stand-in for the Unity engine (UnityEngine), written for this port from the game's calls; not Unity's code.
// No sound is played: an AudioSource only keeps time, so isPlaying turns false once the clip's length has passed.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public enum FFTWindow { Rectangular }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;

        internal bool m_Playing;
        internal double m_Start;
        internal AudioClip m_LastOneShot;

        public bool isPlaying
        {
            get { return m_Playing && clip && (loop || Player.clock - m_Start < clip.length); }
        }

        public float time
        {
            get
            {
                if (!isPlaying) return 0f;
                float t = (float)(Player.clock - m_Start);
                return loop && clip.length > 0f ? t % clip.length : t;
            }
        }

        public void Play()
        {
            m_Start = Player.clock;
            m_Playing = true;
        }

        public void Stop()
        {
            m_Playing = false;
        }

        public void PlayOneShot(AudioClip clip) { m_LastOneShot = clip; }

        public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
        {
            if (samples != null) Array.Clear(samples, 0, samples.Length);
        }
    }
}
