using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UMP;
using lib;

namespace game3
{
    /// <summary>
    /// Holds intro state only; nothing here changes it.
    /// </summary>
    public class VideoManagerIntro : MonoBehaviour
    {


        [SerializeField]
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
