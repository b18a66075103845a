/*
 * Drives the half-screen player beside the question UI. It plays the current question's clip
 * behind a doors animation, then swaps in a happy or sad reaction clip after an answer.
 * VH_current_Mode records whether the question clip is Playing or has Ended, and PlaySad picks its
 * door sequence from it. VidIsHappy tells ActionWhenMDvideoEnded whether the happy reaction just
 * ended, which leads on to the win video.
 */
using System.Collections;
using System.Collections.Generic;
using game3;
using UMP;
using UnityEngine;
using UnityEngine.UI;

namespace game4
{
    public class Video_Manager_Half : MonoBehaviour
    {
        public static Video_Manager_Half MyVars;
        public bool ReplayEnabledH;
        public GameObject VideoManager;
        public string FolderPrefix = "Mimavideo/";
        public string[] MyVideoNames_Mima = new string[6] { "Mima_01.mp4", "Mima_02.mp4", "Mima_03.mp4", "Mima_04.mp4", "Mima_05.mp4", "Mima_06.mp4" };
        public string Happy_ = "Emotion/Happy.mp4";
        public string Sad_ = "Emotion/Sad.mp4";
        public bool EmotionPlayingHappy;
        public bool EmotionPlayingSad;

        public Video_Mode_Half VH_current_Mode;

        public bool VidIsHappy;

        public bool VidIsSad;

        public Animator Doors_;


        void Start()
        {
        }
  
        void Update()
        {
            MyVars = this;
        }


        public void ActionWhenMDVideoEndedSad()
        {
            // Called on a timer from Play_Sad_delay, not when the sad clip ends; it reopens Replay
            // and the answer buttons not marked wrong.
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = true;
            ReplayEnabledH = true;
            EmotionPlayingSad = false;
            GameLogic.MyVars.EnableBtns();
        }

        public void ActionWhenHAPPYvideoEnded()
        {
            StartCoroutine("GoToFinal_Win");
        }

        IEnumerator GoToFinal_Win()
        {
            // The overlay goes up first; VideoManager_win.OnEndWinVideo takes it down after the
            // final clip.
            Navigation.MyVars.TransitionZtoHalf.SetActive(true);
            yield return new WaitForSeconds(1f);
            Navigation.MyVars.Main_go_To_Win();
            VideoManager_win.MyVars.StartVideo();
        }

        public void ActionWhenMDvideoEnded()
        {
            // Branch example: after a question clip VidIsHappy is false, so the doors close and
            // the mode becomes Ended. After PLayHappy's clip it is true, and play moves to the
            // final video.
            if (!VidIsHappy)
            {
                Doors_.Play("Doors_Closing");
                GameLogic.MyVars.ScreenMDL.GetComponent<Image>().sprite = GameLogic.MyVars.NormalScreenMDL;
                Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = true;
                ReplayEnabledH = true;
                VH_current_Mode = Video_Mode_Half.Ended;
            }
            else
            {
                Doors_.Play("Doors_Closing");
                ActionWhenHAPPYvideoEnded();
                print("action when happy ended");
            }
        }

        public void StartVideo()
        {
            
            print("StartVideoCalled???????????");
             Doors_.Play("Doors_Opening");
       
         Main_Manager.MyVars.Doors_.Play("Doors_Opening");

            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Mima[GameLogic.MyVars.MyIndexing];

            StartCoroutine("VideoPrepare");

        }

        IEnumerator VideoPrepare()
        {
            VH_current_Mode = Video_Mode_Half.Playing;
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();
            yield return new WaitForSeconds(1f);
        }

        public void PLayHappy()
        {
           // A non-zero FramesCounter is taken to mean a clip has shown frames, and only then are
           // the doors closed before the swap.
           if(Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().FramesCounter!=0)
            {
                Doors_.Play("Doors_Closing");
            }
            StartCoroutine("Play_Happy_delay");

        }

        /// <summary>
        /// Sequence: a 0.5 s wait, then the happy clip starts and VidIsHappy is set, then the doors
        /// open 0.5 s later. The path is written literally rather than read from Happy_.
        /// </summary>
        IEnumerator Play_Happy_delay()
        {
          
            yield return new WaitForSeconds(0.5f);
            EmotionPlayingHappy = true;
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Path = "file:///" + "Emotion/Happy.mp4";
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();
            VidIsHappy = true;
            yield return new WaitForSeconds(0.5f);
            Doors_.Play("Doors_Opening");
        }


        public void PlaySad()
        {
             // The path is replaced at once, before the coroutine's wait, and is written literally
             // rather than read from Sad_.
             Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Path = "file:///" + "Emotion/Sad.mp4";
             VidIsSad = true;
             StartCoroutine("Play_Sad_delay");
           

        }

        IEnumerator Play_Sad_delay()
        {
            yield return new WaitForSeconds(0.2f);

            // In Ended, the doors open and the sad clip plays straight away, and the buttons are
            // restored 1.5 s later. In Playing, the doors close, reopen 0.5 s later for the sad
            // clip, and the buttons return after 2.5 s. Any other mode runs neither branch, so the
            // sad clip is not started here.
            if (VH_current_Mode == Video_Mode_Half.Ended)
            {
                Doors_.Play("Doors_Opening");
                Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
                Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();
                yield return new WaitForSeconds(1.5f);
                ActionWhenMDVideoEndedSad();
                // Set after ActionWhenMDVideoEndedSad clears it, so the flag ends true once this
                // branch finishes.
                EmotionPlayingSad = true;
                print("here");
            }
            else if (VH_current_Mode == Video_Mode_Half.Playing)
            {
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


        public void ReplayCurrentVideo()
        {
            ReplayEnabledH = false;
            VH_current_Mode = Video_Mode_Half.Playing;
            // The question clip path is restored first, since a reaction clip may have replaced
            // it.
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Mima[GameLogic.MyVars.MyIndexing];
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();
            Doors_.Play("Doors_Opening");


        }

        IEnumerator ReplayDelay()
        {
            yield return new WaitForSeconds(0.5f);
        }


        public enum Video_Mode_Half
        {
            None,
            Playing,
            Ended
        }
    }
}
