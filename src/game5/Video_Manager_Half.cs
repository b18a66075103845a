/*
 * Runs the half-view media player and the door animations around it. It plays the indexed main
 * clip and swaps in the happy or sad emotion clips. VH_current_Mode records whether the main clip
 * is playing or has ended, and PlaySad branches on it. When a clip ends, the manager either closes
 * the doors and enables replay, or on a happy clip starts the transition to the win view. It also
 * toggles the replay button on Main_Manager and the buttons on GameLogic.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace game5 {
    public class Video_Manager_Half : MonoBehaviour {
        public static Video_Manager_Half MyVars;
        public bool ReplayEnabledH;
        public GameObject VideoManager;
        public bool EmotionPlayingHappy;
        public bool EmotionPlayingSad;
        public enum Video_Mode_Half {
            None,
            Playing,
            Ended
        }

        /// <summary>
        /// Set to Playing when a clip starts and to Ended when the main clip finishes.
        /// </summary>
        public Video_Mode_Half VH_current_Mode;
        public bool VidIsHappy;
        public bool VidIsSad;

        public Animator Doors_;


        public string FolderPrefix = "Mimavideo/";

        public string[] MyVideoNames_Mima =
        {  "Mima_01.mp4",
            "Mima_02.mp4",
            "Mima_03.mp4",
            "Mima_04.mp4",
            "Mima_05.mp4",
            "Mima_06.mp4",
          
    };

        public string Happy_ = "Emotion/Happy.mp4";
        public string Sad_ = "Emotion/Sad.mp4";




        // Use this for initialization
        void Start() {

        }


        void Update() {
            MyVars = this;


        }

      

        /// <summary>
        /// Ends the sad sequence: re-enables replay and GameLogic's buttons and clears the
        /// sad-playing flag.
        /// </summary>
        public void ActionWhenMDVideoEndedSad() {
            Main_Manager.MyVars.ReplayBtn.GetComponent<UnityEngine.UI.Button>().interactable = true;
            ReplayEnabledH = true;
            EmotionPlayingSad = false;
            GameLogic.MyVars.EnableBtns();
        }

        public void ActionWhenHAPPYvideoEnded() {
            StartCoroutine("GoToFinal_Win");
        }

        IEnumerator GoToFinal_Win() {
            Navigation.MyVars.TransitionZtoHalf.SetActive(true);
            yield return new WaitForSeconds(1.0f);
            Navigation.MyVars.Main_go_To_Win();
            VideoManager_win.MyVars.StartVideo();
        }

        /// <summary>
        /// VidIsHappy, set by PLayHappy, decides whether the clip that ended leads to the win view
        /// or only closes the doors and enables replay.
        /// </summary>
        public void ActionWhenMDvideoEnded() {
            if (!VidIsHappy) {
                Doors_.Play("Doors_Closing");
                GameLogic.MyVars.ScreenMDL.GetComponent<UnityEngine.UI.Image>().sprite = GameLogic.MyVars.NormalScreenMDL;
                Main_Manager.MyVars.ReplayBtn.GetComponent<UnityEngine.UI.Button>().interactable = true;
                ReplayEnabledH = true;
                VH_current_Mode = Video_Mode_Half.Ended;
            }
            else {
                Doors_.Play("Doors_Closing");
                ActionWhenHAPPYvideoEnded();
                print("action when happy ended");
            }
        }

        /// <summary>
        /// Opens both door animators and loads the indexed main clip. The path is built as in
        /// VideoManager_Full, so MyIndexing must be between 0 and 5.
        /// </summary>
        public void StartVideo() {
            print("StartVideoCalled???????????");
            Doors_.Play("Doors_Opening");
            Main_Manager.MyVars.Doors_.Play("Doors_Opening");
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Mima[GameLogic.MyVars.MyIndexing];
            StartCoroutine("VideoPrepare");
        }

        IEnumerator VideoPrepare() {
            VH_current_Mode = Video_Mode_Half.Playing;
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();
            yield return new WaitForSeconds(1.0f);
        }

        /// <summary>
        /// The doors close only if the player has shown frames. The happy clip then starts at 0.5s
        /// and the doors reopen at 1.0s.
        /// </summary>
        public void PLayHappy() {
            if (Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().FramesCounter != 0) {
                Doors_.Play("Doors_Closing");
            }
            StartCoroutine("Play_Happy_delay");
        }

        IEnumerator Play_Happy_delay() {
            yield return new WaitForSeconds(.5f);
            EmotionPlayingHappy = true;
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Path = "file:///Emotion/Happy.mp4";
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();
            VidIsHappy = true;
            yield return new WaitForSeconds(.5f);
            Doors_.Play("Doors_Opening");
        }

        /// <summary>
        /// The path changes at once, but playback depends on the mode read 0.2s later. In None mode
        /// the new clip is loaded and never played.
        /// </summary>
        public void PlaySad() {
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Path = "file:///Emotion/Sad.mp4";
            VidIsSad = true;
            StartCoroutine("Play_Sad_delay");
        }

        IEnumerator Play_Sad_delay() {
            yield return new WaitForSeconds(.2f);
            // Ended opens the doors and plays at once. Playing first closes the doors for 0.5s.
            // Buttons return 1.5s or 2.5s after playback starts.
            if (VH_current_Mode == Video_Mode_Half.Ended) {
                Doors_.Play("Doors_Opening");
                Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
                Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();
                yield return new WaitForSeconds(1.5f);
                ActionWhenMDVideoEndedSad();
                EmotionPlayingSad = true;
                print("here");
            }
            else if (VH_current_Mode == Video_Mode_Half.Playing) {
                print("here");
                Doors_.Play("Doors_Closing");
                yield return new WaitForSeconds(0.5f);
                Doors_.Play("Doors_Opening");
                Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
                Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();
                yield return new WaitForSeconds(2.5f);
                ActionWhenMDVideoEndedSad();
                EmotionPlayingSad = true;
            }
        }
        /// <summary>
        /// Resets the path to the main clip, so a replay after an emotion clip plays the indexed
        /// video again.
        /// </summary>
        public void ReplayCurrentVideo() {
            ReplayEnabledH = false;
            VH_current_Mode = Video_Mode_Half.Playing;
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Mima[GameLogic.MyVars.MyIndexing];
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();
            Doors_.Play("Doors_Opening");
        }

        IEnumerator ReplayDelay() {
            yield return new WaitForSeconds(.5f);
        }

    }
}
