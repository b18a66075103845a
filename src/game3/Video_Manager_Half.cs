/*
 * Runs the half-screen (MD) video for the current level on Navigation's UMP_Video_Half player,
 * with a door animation opening and closing around each clip. VH_current_Mode tracks whether the
 * level video is playing or has ended, and PlaySad uses it to pick its timing. A happy result
 * swaps in the happy clip and sets VidIsHappy, so the next end-of-video call leads to the win
 * layout. A sad result plays the sad clip and then re-enables replay and GameLogic's buttons. The
 * static MyVars reference is refreshed every frame.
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
    public class Video_Manager_Half : MonoBehaviour
    {

        public static Video_Manager_Half MyVars;


        public string FolderPrefix = "Mimavideo/";

        public string[] MyVideoNames_Mima = { "Mima_01.mp4", "Mima_02.mp4" , "Mima_03.mp4" , "Mima_04.mp4" , "Mima_05.mp4" , "Mima_06.mp4" };

        public string Happy_ = "Emotion/Happy.mp4";
        public string Sad_ = "Emotion/Sad.mp4";



        public bool ReplayEnabledH;

        public GameObject VideoManager;

        /// <summary>
        /// Set when the happy clip starts; Navigation's Hide_Main_Parts clears it.
        /// </summary>
        public bool EmotionPlayingHappy;

        public bool EmotionPlayingSad;

        [SerializeField]
        public Video_Mode_Half VH_current_Mode;

        /// <summary>
        /// Chooses the branch in ActionWhenMDvideoEnded. Play_Happy_delay sets it, and it is not
        /// cleared within this class.
        /// </summary>
        public bool VidIsHappy;
        public bool VidIsSad;

        public Animator Doors_;

        


        // Start is called before the first frame update
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            MyVars = this;
        }


        public enum Video_Mode_Half
        {
            None,
            Playing,
            Ended
        }



        /// <summary>
        /// Finishes the sad path: replay becomes available, EmotionPlayingSad is cleared and
        /// GameLogic re-enables its buttons. Play_Sad_delay sets EmotionPlayingSad back to true
        /// right after this returns.
        /// </summary>
        public void ActionWhenMDVideoEndedSad()
        {
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = true;

            ReplayEnabledH = true;

            EmotionPlayingSad = false;

            GameLogic.MyVars.EnableBtns();
          

        }


        public void ActionWhenHAPPYvideoEnded()
        {
            //no more replay feature in happy mode

            StartCoroutine("GoToFinal_Win");
            


            
        }

        IEnumerator GoToFinal_Win()
        {
            // The overlay covers the screen for 1 s before the win layout replaces the half layout
            // and the final video starts. VideoManager_win hides the overlay when that video ends.
            Navigation.MyVars.TransitionZtoHalf.SetActive(true);

            yield return new WaitForSeconds(1.0f);

            

            Navigation.MyVars.Main_go_To_Win();

            VideoManager_win.MyVars.StartVideo();
        }

        /// <summary>
        /// Branches on VidIsHappy. False treats the end as the level video finishing and offers
        /// replay; true closes the doors and moves on to the win sequence.
        /// </summary>
        public void ActionWhenMDvideoEnded()
        {
            
            

            //if not emotion playge when video ended it will  drop to this part

            if (!VidIsHappy)
            {
                Doors_.Play("Doors_Closing");

                //action for replay and play buttons interactions when video has ended
                GameLogic.MyVars.ScreenMDL.GetComponent<Image>().sprite = GameLogic.MyVars.NormalScreenMDL;


                // The replay button and ReplayEnabledH are enabled together. Ended mode makes a
                // later PlaySad take its shorter branch.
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

            // Both this door animator and Main_Manager's play the opening state as the level video
            // is loaded.
            Doors_.Play("Doors_Opening");
            Main_Manager.MyVars.Doors_.Play("Doors_Opening");

            Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Mima[GameLogic.MyVars.MyIndexing];

            StartCoroutine("VideoPrepare");

        }

        IEnumerator VideoPrepare()
        {
            // The mode becomes Playing before playback starts, which sends a PlaySad during the
            // video into its longer branch.
            VH_current_Mode = Video_Mode_Half.Playing;

            Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Stop();

            Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Play();

            yield return new WaitForSeconds(1.0f);
            
        }

        public void PLayHappy()
        {
            //on success

            if (Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().FramesCounter != 0)
            {
                // The doors close only when the player reports a non-zero FramesCounter. Otherwise
                // the happy clip starts without the closing animation.
                Doors_.Play("Doors_Closing");
                

            }
            StartCoroutine("Play_Happy_delay");


        }

        IEnumerator Play_Happy_delay()
        {

            // The timeline runs as follows. 0.5 s after PLayHappy the happy clip replaces the
            // level video and VidIsHappy is set, and 0.5 s later the doors open again, 1 s in
            // total.
            yield return new WaitForSeconds(0.5f);
            EmotionPlayingHappy = true;
            Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Path = "file:///Emotion/Happy.mp4";
            

            Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Stop();

            Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Play();

            VidIsHappy = true;

            yield return new WaitForSeconds(0.5f);

            Doors_.Play("Doors_Opening");



            

        }

        public void PlaySad()
        {
            //on fail

            Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Path = "file:///Emotion/Sad.mp4";
           
            // The path is changed immediately, before the delay, while the clip itself is only
            // started inside Play_Sad_delay.
            VidIsSad = true;

            StartCoroutine("Play_Sad_delay");
        }

        IEnumerator Play_Sad_delay()
        {
            yield return new WaitForSeconds(0.2f);

            // In Ended mode the doors were already closed by ActionWhenMDvideoEnded, so they only
            // open, the sad clip plays, and replay returns 1.7 s after PlaySad. In None mode
            // neither branch runs and the clip is never started.
            if (VH_current_Mode == Video_Mode_Half.Ended)
            {
                Doors_.Play("Doors_Opening");
                Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Stop();

                Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Play();

                yield return new WaitForSeconds(1.5f);

                ActionWhenMDVideoEndedSad();

                EmotionPlayingSad = true;

                print("here");

            }

            else if (VH_current_Mode ==Video_Mode_Half.Playing)
            {

                print("here");

                // In Playing mode the level video is interrupted. The doors close, reopen 0.5 s
                // later with the sad clip, and replay returns after another 2.5 s, 3.2 s after
                // PlaySad.
                Doors_.Play("Doors_Closing");


                yield return new WaitForSeconds(0.5f);
                Doors_.Play("Doors_Opening");
                Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Stop();

                Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Play();

                yield return new WaitForSeconds(2.5f);

                ActionWhenMDVideoEndedSad();

                EmotionPlayingSad = true;

                

            }

           



        }
        /// <summary>
        /// Restores the level clip path, replacing any emotion clip, and marks the mode Playing
        /// before the doors reopen.
        /// </summary>
        public void ReplayCurrentVideo()
        {


            ReplayEnabledH = false;
            VH_current_Mode = Video_Mode_Half.Playing;

            Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Path = "file:///" + FolderPrefix + MyVideoNames_Mima[GameLogic.MyVars.MyIndexing];

            Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Stop();

            Navigation.MyVars.UMP_Video_Half.GetComponent<UniversalMediaPlayer>().Play();


           


            Doors_.Play("Doors_Opening");

        }

        IEnumerator ReplayDelay()
        {
            yield return new WaitForSeconds(0.5f);
        }

    }

}
