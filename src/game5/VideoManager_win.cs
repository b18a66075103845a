/*
 * Plays the final video picked by GameLogic.MyVars.MyIndexing through the UniversalMediaPlayer on
 * Navigation.MyVars.UMP_Video_Final, and switches the next button around playback. StartVideo and
 * ReplayCurrentVideo hide the next button and point the player at FolderPrefix plus the indexed
 * file name. StartVideo restarts playback after a short coroutine delay, while ReplayCurrentVideo
 * restarts at once. OnEndWinVideo shows the next button again, hides the transition object and
 * makes the replay button clickable. The static MyVars is assigned in Update, so it is only set
 * once this component has run its first frame.
 */
using System.Collections;
using System.Collections.Generic;
using UMP;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace game5
{
    //Script1: Navigation
    //Script2: GameLogic
    //Script3: Main_Manager

    public class VideoManager_win : MonoBehaviour
    {
        /// <summary>
        /// Assigned every frame in Update rather than once, so reads from other scripts before this
        /// object's first Update do not see this instance.
        /// </summary>
        public static VideoManager_win MyVars;


        //Video_Mode State---------------------------
        public enum Video_Mode_Final
        {
            None,
            Playing,
            Ended
        }

        public Video_Mode_Final VFw_current_Mode;
        //Video_Mode State---------------------------

        public GameObject BlackFade;

        //FolderPrefix---------------------------
        public string FolderPrefix = "FinalVideo/";
        //FolderPrefix---------------------------


        public GameObject NextBtn_;
        public bool NextBtn;

        //Video Src---------------------------
        public string[] MyVideoNames_Final = new string[6] { "Final_01.mp4", "Final_02.mp4", "Final_03.mp4", "Final_04.mp4", "Final_05.mp4" , "Final_06.mp4" };
        //Video Src---------------------------

        public GameObject VideoManager;

        // Use this for initialization--------------------------------------
        void Start()
        {
            //Video_Mode State---------------------------
            VFw_current_Mode = Video_Mode_Final.None;
            //Video_Mode State---------------------------
        }

        // Update is called once per frame---------------------------------
        void Update()
        {
            MyVars = this;
        }

        public void OnEndWinVideo()
        {
            NextBtn = true;
            NextBtn_.SetActive(true);
            Navigation.MyVars.TransitionZtoHalf.SetActive(false);
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = true;
        }

        public void StartVideo()//On Play Btn
        {
            NextBtn = false;
            NextBtn_.SetActive(false);
            Navigation.MyVars.UMP_Video_Final.GetComponent<UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Final[GameLogic.MyVars.MyIndexing];
            StartCoroutine("VideoPrepare");
        }

        IEnumerator VideoPrepare()
        {
            yield return new WaitForSeconds(0.2f);
            Navigation.MyVars.UMP_Video_Final.GetComponent<UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Final.GetComponent<UniversalMediaPlayer>().Play();
        }

        /// <summary>
        /// Same path setup as StartVideo, but Stop and Play run immediately instead of after the
        /// 0.2 second coroutine wait.
        /// </summary>
        public void ReplayCurrentVideo()
        {
            NextBtn = false;
            NextBtn_.SetActive(false);
            Navigation.MyVars.UMP_Video_Final.GetComponent<UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Final[GameLogic.MyVars.MyIndexing];
            Navigation.MyVars.UMP_Video_Final.GetComponent<UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Final.GetComponent<UniversalMediaPlayer>().Play();
        }


    }
}
