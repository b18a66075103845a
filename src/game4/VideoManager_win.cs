/*
 * Plays the closing clip for the current question after a correct answer, using the player on
 * Navigation and a file chosen by MyIndexing. The Next button is hidden while a clip starts or
 * replays. OnEndWinVideo shows the button again, removes the transition overlay turned on by
 * Video_Manager_Half and re-enables Replay.
 */
using System.Collections;
using System.Collections.Generic;
using game3;
using UnityEngine;
using UMP;
using UnityEngine.UI;
namespace game4
{
    public class VideoManager_win : MonoBehaviour
    {
        public static VideoManager_win MyVars;
        public GameObject BlackFade;
        public GameObject NextBtn_;
        public string FolderPrefix = "FinalVideo/";
        public string[] MyVideoNames_Final = new string[6] { "Final_01.mp4", "Final_02.mp4", "Final_03.mp4", "Final_04.mp4", "Final_05.mp4", "Final_06.mp4" };
        /// <summary>
        /// Mirrors whether NextBtn_ is shown.
        /// </summary>
        public bool NextBtn;
        public GameObject VideoManager;


        public Video_Mode_Final VFw_current_Mode;

        // Start is called before the first frame update
        void Start()
        {
            VFw_current_Mode = Video_Mode_Final.None;
        }

        // Update is called once per frame
        void Update()
        {
            MyVars = this;
        }

        public void OnEndWinVideo()
        {
            NextBtn = true;
            NextBtn_.SetActive(true);
            Navigation.MyVars.TransitionZtoHalf.SetActive(false);
            // Replay, disabled by GameLogic.Win, becomes usable again here once the win clip has
            // ended.
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = true;
        }

        public void StartVideo()
        {
            NextBtn = false;
            NextBtn_.SetActive(false);
            Navigation.MyVars.UMP_Video_Final.GetComponent<UMP.UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Final[GameLogic.MyVars.MyIndexing];
            StartCoroutine("VideoPrepare");
        }

        IEnumerator VideoPrepare()
        {
            yield return new WaitForSeconds(0.2f);
            Navigation.MyVars.UMP_Video_Final.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Final.GetComponent<UMP.UniversalMediaPlayer>().Play();
        }

        public void ReplayCurrentVideo()
        {
            NextBtn = false;
            NextBtn_.SetActive(false);
            // The path is set again before replaying, so the clip always matches the current
            // MyIndexing.
            Navigation.MyVars.UMP_Video_Final.GetComponent<UMP.UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Final[GameLogic.MyVars.MyIndexing];
            Navigation.MyVars.UMP_Video_Final.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Final.GetComponent<UMP.UniversalMediaPlayer>().Play();
        }

        public enum Video_Mode_Final
        {
            None,
            Playing,
            Ended
        }
    }
}
