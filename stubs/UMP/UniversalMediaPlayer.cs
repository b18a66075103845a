// Stand-in for UMP's UniversalMediaPlayer (a video player component): it keeps the path and the
// volume it is given and counts frames while it plays. No video is decoded; the scene's "end
// reached" handlers are called by the host when a clip would end.
using UnityEngine;

namespace UMP
{
    public class UniversalMediaPlayer : MonoBehaviour
    {
        public string Path = "";
        public float Volume = 100f;
        [System.NonSerialized] int frames;
        [System.NonSerialized] bool playing;

        public bool IsPlaying => playing;
        /// <summary>Frames shown of the playing clip: 0 until its first frame.</summary>
        public int FramesCounter => frames;

        public void Play()
        {
            playing = true;
            frames = 0;
        }

        public void Stop()
        {
            playing = false;
            frames = 0;
        }

        void Update()
        {
            if (playing) frames++;
        }
    }
}
