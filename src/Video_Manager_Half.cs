/*
 * Plays the half-screen lesson video behind animated doors, then an emotion clip as feedback on
 * the same player. PlayHappy and PlaySad swap the player's path to an emotion file and replay it.
 * Their timing depends on whether the lesson video is still playing or has ended. VH_current_Mode
 * records this state: VideoPrepare and ReplayCurrentVideo set it to Playing, and
 * ActionWhenMDvideoEnded sets it to Ended for the lesson video. A happy clip leads, after a delay,
 * to the win screen and its final video. A sad clip re-enables the replay button and GameLogic's
 * buttons.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;

public class Video_Manager_Half : MonoBehaviour
{
    public static Video_Manager_Half MyVars;
    public enum Video_Mode_Half { None, Playing, Ended };

    public string FolderPrefix = "Mimavideo/";
    public string[] MyVideoNames_Mima = { "Mima_01.mp4", "Mima_02.mp4", "Mima_03.mp4", "Mima_04.mp4", "Mima_05.mp4", "Mima_06.mp4" };
    public string Happy_ = "Emotion/Happy.mp4";
    public string Sad_ = "Emotion/Sad.mp4";
    public bool ReplayEnabledH;
    public GameObject VideoManager;

    /// <summary>
    /// Starts at None; when PlayHappy or PlaySad find it None, the player is stopped and nothing
    /// plays.
    /// </summary>
    public Video_Mode_Half VH_current_Mode;
    /// <summary>
    /// Set true by PlayHappy; once set, ActionWhenMDvideoEnded only closes the doors and skips the
    /// replay and Ended steps.
    /// </summary>
    public bool VidIsHappy;
    public bool VidIsSad;

    public Animator Doors_;
    public bool EmotionPlayingHappy;
    public bool EmotionPlayingSad;
  
   

    void Start()
    {
        
    }

    void Update()
    {
        MyVars = this;


    }

    /// <summary>
    /// Runs after the sad clip's wait: it unlocks the replay button and lets GameLogic enable its
    /// buttons so another answer can be chosen.
    /// </summary>
    public void ActionWhenMDVideoEndedSad()
    {

        Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = true;
        ReplayEnabledH = true;
        EmotionPlayingSad = false;
        GameLogic.MyVars.EnableBtns();
    }

    public  void ActionWhenHAPPYvideoEnded()
    {

        StartCoroutine("GoToFinal_Win");
    }

    /// <summary>
    /// The transition object is shown 1.2 s before navigation switches to the win screen and the
    /// final video starts.
    /// </summary>
    IEnumerator GoToFinal_Win()
    {
        Navigation.MyVars.TransitionZtoHalf.SetActive(true);
        yield return new WaitForSeconds(1.2f);
        Navigation.MyVars.Main_go_To_Win();
        VideoManager_win.MyVars.StartVideo();

    }


    /// <summary>
    /// Handles the end of the lesson video: closes the doors, resets GameLogic's screen sprite,
    /// unlocks replay and records Ended so a later emotion takes the shorter path. After the happy
    /// clip, it only closes the doors.
    /// </summary>
    public void ActionWhenMDvideoEnded()
    {
        if (VidIsHappy == false) //check if the video is happy
        {

            Doors_.Play("Doors_Closing");

            GameLogic.MyVars.ScreenMDL.GetComponent<Image>().sprite = GameLogic.MyVars.NormalScreenMDL;
           


            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = true;
            ReplayEnabledH = true;

            VH_current_Mode = Video_Manager_Half.Video_Mode_Half.Ended;

        }
        else
        {

            Doors_.Play("Doors_Closing");


        }
    }


    public void StartVideo()
    {

        print("StartVideoCalled???????????");
        // This animator and Main_Manager's door animator both open together.
        Doors_.Play("Doors_Opening");

        Main_Manager.MyVars.Doors_.Play("Doors_Opening");




        Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();

        // Example: MyIndexing 0 gives DEFAULT_PATH + "/Lesson2/GameAssets/Mimavideo/Mima_01.mp4".
        Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Path = MainSettings.Instance.DEFAULT_PATH + "/Lesson2/GameAssets/" + FolderPrefix + MyVideoNames_Mima[GameLogic.MyVars.MyIndexing];

        StartCoroutine("VideoPrepare");
    }

    IEnumerator VideoPrepare()
    {
        // Mode becomes Playing as soon as play is requested, before the player reports anything.
        VH_current_Mode = Video_Mode_Half.Playing;

        Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
        Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();

     
        yield return new WaitForSeconds(1f);

      
    }

    public void PlayHappy()
    {
        // Only Path changes here; the coroutine then stops and replays, so a lesson video still
        // running is cut off.
        Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Path = MainSettings.Instance.DEFAULT_PATH + "/Lesson2/GameAssets/Emotion/Happy.mp4";

        VidIsHappy = true;

        StartCoroutine("Play_Happy_delay");
    }

    IEnumerator Play_Happy_delay()
    {
        Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
        yield return new WaitForSeconds(0.5f);

        // Ended branch: the doors were closed by the end handler, so they open, the clip plays,
        // and 1.5 s later the win transition starts, about 2 s after PlayHappy.
        if (VH_current_Mode == Video_Mode_Half.Ended)
        {
            
            Doors_.Play("Doors_Opening");
           

            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();

            AudioManager.myAudio.CorrectPlay();
            yield return new WaitForSeconds(1.5f);
            ActionWhenHAPPYvideoEnded();

            // Set right after ActionWhenHAPPYvideoEnded has only started its coroutine, so the
            // flag is true before the 1.2 s transition finishes.
            EmotionPlayingHappy = true;

            print("here 01 when ended");

        }
        else if(VH_current_Mode == Video_Mode_Half.Playing)
        {
            // Playing branch: the doors close and reopen 0.5 s apart before the clip plays, and
            // the transition waits 2.5 s more, about 3.5 s after PlayHappy.
            print("here 02 when playing");
            Doors_.Play("Doors_Closing");
            yield return new WaitForSeconds(0.5f);

            Doors_.Play("Doors_Opening");

            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();

            AudioManager.myAudio.CorrectPlay();
           

            yield return new WaitForSeconds(2.5f);
            ActionWhenHAPPYvideoEnded();

            EmotionPlayingHappy = true;

        }

    }

    public void PlaySad()
    {
        Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Path = MainSettings.Instance.DEFAULT_PATH + "/Lesson2/GameAssets/Emotion/Sad.mp4";
        VidIsSad = true;
        StartCoroutine("Play_Sad_delay");
    }


    IEnumerator Play_Sad_delay()
    {

        Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
        yield return new WaitForSeconds(0.5f);

        // Same timings as the happy path: about 2 s to the sad handler when Ended, about 3.5 s
        // when Playing, and nothing plays when the mode is None.
        if (VH_current_Mode == Video_Mode_Half.Ended)
        {
            
            Doors_.Play("Doors_Opening");

            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();

            // AudioManager's life-loss sound plays with the sad clip, as CorrectPlay does with the
            // happy one.
            AudioManager.myAudio.LooseLifePlay();
            yield return new WaitForSeconds(1.5f);

            ActionWhenMDVideoEndedSad();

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

            AudioManager.myAudio.LooseLifePlay();
            yield return new WaitForSeconds(2.5f);

            ActionWhenMDVideoEndedSad();

            EmotionPlayingSad = true;

        }
    }

    public void ReplayCurrentVideo()
    {
        ReplayEnabledH = false;
        // Mode is set to Playing so an emotion chosen during the replay takes the door-closing
        // path.
        VH_current_Mode = Video_Mode_Half.Playing;
        // Path is rebuilt because PlayHappy or PlaySad may have left the player on an emotion
        // file.
        Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Path = MainSettings.Instance.DEFAULT_PATH + "/Lesson2/GameAssets/" + FolderPrefix + MyVideoNames_Mima[GameLogic.MyVars.MyIndexing];
        Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Stop();
        Navigation.MyVars.UMP_Video_Half.GetComponent<UMP.UniversalMediaPlayer>().Play();
       
        Doors_.Play("Doors_Opening");

    }

    IEnumerator ReplayDelay()
    {

        yield return new WaitForSeconds(0.5f);

      
    }

  

    
}
