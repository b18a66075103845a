/*
 * Plays the current question's clip full screen through the UMP player held by Navigation,
 * choosing the file by GameLogic's MyIndexing. Starting sets the path, then a short coroutine
 * restarts playback. When FirstEnterViewVideoEnded is called, GoToMD covers the switch to the half
 * layout with a transition overlay.
 */
using System.Collections;
using System.Collections.Generic;
using game3;
using UnityEngine;
using UMP;
using UnityEngine.UI;
namespace game4
{
    public class VideoManager_Full : MonoBehaviour
    {
        public static VideoManager_Full MyVars;
        public GameObject BlackFade;
        public string FolderPrefix = "Mimavideo/";
        public string[] MyVideoNames_Mima = new string[6] { "Mima_01.mp4", "Mima_02.mp4", "Mima_03.mp4", "Mima_04.mp4", "Mima_05.mp4", "Mima_06.mp4" };

        public bool ReplayEnabled;
        public GameObject VideoManager;


        public Video_Mode_Full VF_current_Mode;

        void Start()
        {
            VF_current_Mode = Video_Mode_Full.None;
        }
        // Update is called once per frame
        void Update()
        {
            MyVars = this;
        }

        public void StartVideo()
        {
            ReplayEnabled = false;
            // Clears GameLogic's first-full-entry flag whenever a full-screen clip starts.
            GameLogic.MyVars.First_Enter_Full = false;
            Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Mima[GameLogic.MyVars.MyIndexing];
            StartCoroutine("VideoPrepare");
        }

        IEnumerator VideoPrepare()
        {
            // Playback starts 0.2 seconds after the path is set, with another Stop first.
            yield return new WaitForSeconds(0.2f);
            Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Play();
        }

        public void ReplayCurrentVideo()
        {
            ReplayEnabled = false;
            // Replays whatever path is currently set, without reassigning it.
            Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Play();
        }

        public void FirstEnterViewVideoEnded()
        {
            StartCoroutine("GoToMD");
        }

        /// <summary>
        /// Timeline: the overlay turns on at 0.1 s, the layout switches at 1.1 s through
        /// GoBackToMainFromFull, and the overlay turns off at 2.6 s.
        /// </summary>
        IEnumerator GoToMD()
        {
            yield return new WaitForSeconds(0.1f);
            print("black fade in");
            Navigation.MyVars.TransitionZtoHalf.SetActive(true);
            yield return new WaitForSeconds(1f);
            Main_Manager.MyVars.GoBackToMainFromFull();

            yield return new WaitForSeconds(1.5f);
            Navigation.MyVars.TransitionZtoHalf.SetActive(false);


        }


        public enum Video_Mode_Full
        {
            None,
            Playing,
            Ended
        }

    }
}
