/*
 * Plays the full-screen lesson video through a UniversalMediaPlayer reached via Navigation. The
 * file path is built from the settings' default path, a lesson folder and the name that
 * GameLogic's MyIndexing picks. Playback starts in a short coroutine that stops and restarts the
 * player. When the first viewing ends, a transition object is shown and control returns to the
 * main screen. The transition is hidden again 1.5 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;

public class VideoManager_Full : MonoBehaviour
{
    public static VideoManager_Full MyVars;
    public enum Video_Mode_Full { None, Playing, Ended };

    public string FolderPrefix = "Mimavideo/";
    /// <summary>
    /// MyIndexing picks from these six names, so it must stay in 0–5; index 2 selects Mima_03.mp4.
    /// </summary>
    public string[] MyVideoNames_Mima = { "Mima_01.mp4", "Mima_02.mp4", "Mima_03.mp4", "Mima_04.mp4", "Mima_05.mp4", "Mima_06.mp4" };
    public GameObject BlackFade;
    public bool ReplayEnabled;
    public GameObject VideoManager;

    public Video_Mode_Full VF_current_Mode;


    void Start()
    {
        VF_current_Mode = Video_Mode_Full.None;
    }

    void Update()
    {
        MyVars = this;


    }

    public void StartVideo()
    {
        ReplayEnabled = false;
        GameLogic.MyVars.First_Enter_Full = false;
        Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Stop();
        Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Path = MainSettings.Instance.DEFAULT_PATH + "/Lesson2/GameAssets/" + FolderPrefix + MyVideoNames_Mima[GameLogic.MyVars.MyIndexing];
        StartCoroutine("VideoPrepare");
    }

    IEnumerator VideoPrepare()
    {


        // Stop and Play run 0.2 s after Path was set, on a later frame than StartVideo.
        yield return new WaitForSeconds(0.2f);
        Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Stop();
        Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Play();


    }



    public void ReplayCurrentVideo()
    {
        // Path is not rebuilt here, so this replays whichever file was last set on the player.
        ReplayEnabled = false;
        Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Stop();
        Navigation.MyVars.UMP_Video_Full.GetComponent<UMP.UniversalMediaPlayer>().Play();

    }

    public void FirstEnterViewVideoEnded()
    {
        StartCoroutine("GoToMD");
    }


    IEnumerator GoToMD()
    {
        yield return new WaitForSeconds(0.1f);
        print("black fade in");
        // The steps take 0.1 s, then 1 s before switching to main, then 1.5 s before the
        // transition is hidden, 2.6 s in all.
        Navigation.MyVars.TransitionZtoHalf.SetActive(true);
        yield return new WaitForSeconds(1f);
        Main_Manager.MyVars.GoBackToMainFromFull();
        yield return new WaitForSeconds(1.5f);
      
        Navigation.MyVars.TransitionZtoHalf.SetActive(false);
    }



}
