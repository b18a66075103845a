using UnityEngine;

namespace game4
{
    /// <summary>
    /// Holds the intro mode and end flag; this class has no logic of its own.
    /// </summary>
    public class VideoManagerIntro : MonoBehaviour
    {
        public Video_Mode_Intro VI_current_Mode;
        public GameObject VideoManager_Intro;
        public bool IntroEnded;
        // Start is called before the first frame update
        void Start()
        {

        }
        // Update is called once per frame
        void Update()
        {

        }
        public enum Video_Mode_Intro
        {
            None,
            Playing,
            Ended
        }
    }
}
