// Stand-in for the engine's audio: an AudioSource plays its clip (isPlaying until the clip's
// length has passed) and an AudioMixer keeps each exposed parameter's value. No sound is output.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public float length { get; private set; }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        [System.NonSerialized] float endsAt = -1;
        [System.NonSerialized] bool paused;

        public bool isPlaying => !paused && endsAt >= 0 && Time.unscaledTime < endsAt;

        public void Play()
        {
            paused = false;
            endsAt = clip == null ? -1 : Time.unscaledTime + clip.length;
        }

        public void PlayOneShot(AudioClip shot)
        {
            paused = false;
            if (shot != null) endsAt = System.Math.Max(endsAt, Time.unscaledTime + shot.length);
        }

        public void Pause()
        {
            if (isPlaying) paused = true;
        }

        public void Stop()
        {
            paused = false;
            endsAt = -1;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> parameters = new Dictionary<string, float>();
        /// <summary>
        /// Accepts any name and returns true, where Unity returns false for a parameter the mixer
        /// does not expose.
        /// </summary>
        public bool SetFloat(string name, float value) { parameters[name] = value; return true; }
        public bool GetFloat(string name, out float value) => parameters.TryGetValue(name, out value);
    }
}
