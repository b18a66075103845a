/*
 * Plays the final video chosen by GameLogic's MyIndexing on Navigation's UMP_Video_Final player
 * and manages a next button around it. Starting or replaying the video hides the next button and
 * clears NextBtn. OnEndWinVideo shows the button again, hides the transition overlay and makes
 * Main_Manager's replay button interactable. The static MyVars reference is refreshed every frame.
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
    public class VideoManager_win : MonoBehaviour
    {



        //video last folowz video half
        public static VideoManager_win MyVars;

        public bool NextBtn;

        public GameObject NextBtn_;

        public string FolderPrefix = "FinalVideo/";

        public string[] MyVideoNames_Final = { "Final_01.mp4", "Final_02.mp4", "Final_03.mp4", "Final_04.mp4",  "Final_05.mp4",  "Final_06.mp4" };

        public GameObject BlackFade;

        public GameObject VideoManager;

        [SerializeField]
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

        public enum Video_Mode_Final
        {
            None,
            Playing,
            Ended
        }

        public void OnEndWinVideo()
        {


            NextBtn = true;
            NextBtn_.SetActive(true);

            // The overlay that GoToFinal_Win in Video_Manager_Half switched on stays up until the
            // final video ends and this method runs.
            Navigation.MyVars.TransitionZtoHalf.SetActive(false);

            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = true;


           
          

        }

        public void StartVideo()
        {

            NextBtn = false;
            NextBtn_.SetActive(false);

            // The path is changed without stopping the player first. VideoPrepare then stops and
            // plays it after 0.2 s.
            Navigation.MyVars.UMP_Video_Final.GetComponent<UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Final[GameLogic.MyVars.MyIndexing];

            StartCoroutine("VideoPrepare");

        }

        IEnumerator VideoPrepare()
        {
            yield return new WaitForSeconds(0.2f);

           

            Navigation.MyVars.UMP_Video_Final.GetComponent<UniversalMediaPlayer>().Stop();

            Navigation.MyVars.UMP_Video_Final.GetComponent<UniversalMediaPlayer>().Play();

        }

        public void ReplayCurrentVideo()
        {


            NextBtn = false;
            NextBtn_.SetActive(false);


            // Replay rebuilds the path from the current MyIndexing before restarting, so it
            // follows any index change made since StartVideo.
            Navigation.MyVars.UMP_Video_Final.GetComponent<UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Final[GameLogic.MyVars.MyIndexing];

            Navigation.MyVars.UMP_Video_Final.GetComponent<UniversalMediaPlayer>().Stop();

            Navigation.MyVars.UMP_Video_Final.GetComponent<UniversalMediaPlayer>().Play();

        }




    }
}
