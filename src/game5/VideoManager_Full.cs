/*
 * Plays the current clip in the full-size media player and, after it, fades back to the half view.
 * StartVideo chooses the clip from GameLogic's MyIndexing, then restarts playback after a short
 * delay. FirstEnterViewVideoEnded runs the overlay transition that hands control to
 * Main_Manager.GoBackToMainFromFull.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace game5 {
    public class VideoManager_Full : MonoBehaviour {
        public static VideoManager_Full MyVars;
        public GameObject BlackFade;
        public bool ReplayEnabled;
        public GameObject VideoManager;
        public enum Video_Mode_Full {
            None,
            Playing,
            Ended
        }

        public Video_Mode_Full VF_current_Mode;
        public string FolderPrefix = "Mimavideo/";

        public string[] MyVideoNames_Mima =
        {  "Mima_01.mp4",
            "Mima_02.mp4",
            "Mima_03.mp4",
            "Mima_04.mp4",
            "Mima_05.mp4",
            "Mima_06.mp4",
    };

        // Use this for initialization
        void Start() {
            VF_current_Mode = Video_Mode_Full.None;
        }

        // Update is called once per frame
        void Update() {
            MyVars = this;
        }

        public void StartVideo() {
            ReplayEnabled = false;
            GameLogic.MyVars.First_Enter_Full = false;
            Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Mima[GameLogic.MyVars.MyIndexing];
            StartCoroutine("VideoPrepare");
        }

        /// <summary>
        /// Waits 0.2s after the path change before stopping and playing, so playback starts from
        /// the new path.
        /// </summary>
        IEnumerator VideoPrepare() {
            yield return new WaitForSeconds(.20f);
            Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Play();
        }

        public void ReplayCurrentVideo() {
            ReplayEnabled = false;
            Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Play();
        }

        public void FirstEnterViewVideoEnded() {
            StartCoroutine("GoToMD");
        }

        /// <summary>
        /// Timeline: overlay on at 0.1s, return to the half view at 1.1s, overlay off at 2.6s.
        /// </summary>
        IEnumerator GoToMD() {
            yield return new WaitForSeconds(.1f);
            print("black fade in");
            Navigation.MyVars.TransitionZtoHalf.SetActive(true);
            yield return new WaitForSeconds(1.0f);
            Main_Manager.MyVars.GoBackToMainFromFull();
            yield return new WaitForSeconds(1.5f);
            Navigation.MyVars.TransitionZtoHalf.SetActive(false);
        }

    }
}
