using UMP;
using UnityEngine;

namespace game5
{
    /// <summary>
    /// Holds the intro video object, the IntroEnded flag and the mode state. This class never
    /// changes any of them itself.
    /// </summary>
    public class VideoManagerIntro : MonoBehaviour
    {
        public GameObject VideoManager_Intro;

        //Intro---------------------
        public bool IntroEnded;
        //Intro---------------------

        //Video_Mode State---------------------------
        public enum Video_Mode_Intro
        {
            None,
            Playing,
            Ended
        }

        public Video_Mode_Intro VI_current_Mode;
        //Video_Mode State---------------------------


        // Use this for initialization--------------------------------------
        void Start()
        {

        }

        // Update is called once per frame---------------------------------
        void Update()
        {

        }
    }
}
