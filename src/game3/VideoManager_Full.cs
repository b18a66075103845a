/*
 * Plays the full-screen video for the current level through the UMP_Video_Full player held by
 * Navigation. The clip is chosen from six file names using GameLogic's MyIndexing. StartVideo sets
 * the path, and a short coroutine then stops and plays the player. FirstEnterViewVideoEnded covers
 * the screen with the transition overlay and hands back to Main_Manager. The static MyVars
 * reference is refreshed every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UMP;
using lib;


namespace game3
{
    public class VideoManager_Full : MonoBehaviour
    {

        public static VideoManager_Full MyVars;


        public string FolderPrefix = "Mimavideo/";

        /// <summary>
        /// Indexed by MyIndexing, so that value must stay between 0 and 5.
        /// </summary>
        public string[] MyVideoNames_Mima = { "Mima_01.mp4", "Mima_02.mp4", "Mima_03.mp4", "Mima_04.mp4", "Mima_05.mp4", "Mima_06.mp4" };

       

        public GameObject BlackFade;

        public bool ReplayEnabled;

        public GameObject VideoManager;

        [SerializeField]
        public Video_Mode_Full VF_current_Mode;

        // Start is called before the first frame update
        void Start()
        {
            VF_current_Mode = Video_Mode_Full.None;
           
        }

        // Update is called once per frame
        void Update()
        {
            MyVars = this;
        }

        public enum Video_Mode_Full
        {
            None,
            Playing,
            Ended
        }


        public void StartVideo()
        {
            ReplayEnabled = false;
            GameLogic.MyVars.First_Enter_Full = false;

            Navigation.MyVars.UMP_Video_Full.GetComponent<UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Full.GetComponent<UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Mima[GameLogic.MyVars.MyIndexing];

            StartCoroutine("VideoPrepare");

           
        }

        IEnumerator VideoPrepare()
        {
            // Playback starts 0.2 s after the path is set, and the player is stopped again just
            // before Play.
            yield return new WaitForSeconds(0.2f);


            Navigation.MyVars.UMP_Video_Full.GetComponent<UniversalMediaPlayer>().Stop();

            Navigation.MyVars.UMP_Video_Full.GetComponent<UniversalMediaPlayer>().Play();

        }


        public void ReplayCurrentVideo()
        {


            // Replay restarts the path already set by StartVideo without rebuilding it.
            ReplayEnabled = false;

            Navigation.MyVars.UMP_Video_Full.GetComponent<UniversalMediaPlayer>().Stop();

            Navigation.MyVars.UMP_Video_Full.GetComponent<UniversalMediaPlayer>().Play();



        }

        /// <summary>
        /// GoToMD waits 0.1 s, shows the overlay, returns to the main area after another 1 s, and
        /// hides the overlay 1.5 s later, 2.6 s in total.
        /// </summary>
        public void FirstEnterViewVideoEnded()
        {
            StartCoroutine("GoToMD");
        }

        IEnumerator GoToMD()
        {
            yield return new WaitForSeconds(0.1f);

            print("black fade in");

            Navigation.MyVars.TransitionZtoHalf.SetActive(true);



            yield return new WaitForSeconds(1.0f);

            Main_Manager.MyVars.GoBackToMainFromFull();

            yield return new WaitForSeconds(1.5f);
            Navigation.MyVars.TransitionZtoHalf.SetActive(false);

        }


    }

}
