/*
 * Plays the final win video picked by GameLogic's MyIndexing on the final UniversalMediaPlayer.
 * The next button is hidden while the video plays. OnEndWinVideo shows the next button, hides the
 * transition object and unlocks the main replay button. NextBtn mirrors whether the next button
 * object is shown, and both start and replay reset it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;

public class VideoManager_win : MonoBehaviour
{
    public static VideoManager_win MyVars;
    public enum Video_Mode_Final { None, Playing, Ended };

    public string FolderPrefix = "FinalVideo/";
    /// <summary>
    /// Six names, so MyIndexing must be in 0–5; index 0 plays Final_01.mp4.
    /// </summary>
    public string[] MyVideoNames_Final = { "Final_01.mp4", "Final_02.mp4", "Final_03.mp4", "Final_04.mp4", "Final_05.mp4", "Final_06.mp4" };
    public GameObject BlackFade;
    public GameObject NextBtn_;
    public bool NextBtn;
    public GameObject VideoManager;

    public Video_Mode_Final VFw_current_Mode;



    void Start()
    {
        VFw_current_Mode = Video_Mode_Final.None;
    }

    void Update()
    {
        MyVars = this;


    }

    public void OnEndWinVideo()
    {
        NextBtn = true;
        NextBtn_.SetActive(true);
        // Video_Manager_Half shows this transition object before switching to the win screen, and
        // it is turned off here once the video ends.
        Navigation.MyVars.TransitionZtoHalf.SetActive(false);
        Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = true;
    }



    public void StartVideo()
    {
        NextBtn = false;
        NextBtn_.SetActive(false);

        Navigation.MyVars.UMP_Video_Final.GetComponent<UMP.UniversalMediaPlayer>().Path = MainSettings.Instance.DEFAULT_PATH + "/Lesson2/GameAssets/" + FolderPrefix + MyVideoNames_Final[GameLogic.MyVars.MyIndexing];

        // Stop and Play follow 0.5 s later, on a later frame than the Path change.
        StartCoroutine("VideoPrepare");
    }

    IEnumerator VideoPrepare()
    {
        print("times");
        yield return new WaitForSeconds(0.5f);
        Navigation.MyVars.UMP_Video_Final.GetComponent<UMP.UniversalMediaPlayer>().Stop();
        Navigation.MyVars.UMP_Video_Final.GetComponent<UMP.UniversalMediaPlayer>().Play();


    }

    public void ReplayCurrentVideo()
    {
        NextBtn = false;
        NextBtn_.SetActive(false);
        // Path is rebuilt from the current index before restarting, so the replay matches
        // MyIndexing as it is now.
        Navigation.MyVars.UMP_Video_Final.GetComponent<UMP.UniversalMediaPlayer>().Path = MainSettings.Instance.DEFAULT_PATH + "/Lesson2/GameAssets/" + FolderPrefix + MyVideoNames_Final[GameLogic.MyVars.MyIndexing];
        Navigation.MyVars.UMP_Video_Final.GetComponent<UMP.UniversalMediaPlayer>().Stop();
        Navigation.MyVars.UMP_Video_Final.GetComponent<UMP.UniversalMediaPlayer>().Play();

    }



}
