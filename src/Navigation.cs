/*
 * Switches the lesson's screens by activating and deactivating GameObjects: intro, task, wall
 * panel, the MAIN_MD half view, the full view, the final view and the win and lose end screens.
 * Timed coroutines bridge the wall panel into the full view and the full view back to half,
 * calling Main_Manager and Video_Manager_Half along the way. The exit, info and sound panels are
 * toggles; while one is open, Time.timeScale is 0 and the first three UIbtns are locked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
using UMP;

public class Navigation : MonoBehaviour
{

    public GameObject UMP_Intro, UMP_Video_Full, UMP_Video_Half, UMP_Video_Final;
    

    public static Navigation MyVars;

    public GameObject START_NAV;
    public GameObject MAIN_NAV;
    public GameObject END_NAV;
    public GameObject START_Intro;
    public GameObject START_Task;
    public GameObject START_Wall_Panel;

    public GameObject MAIN_Full;
    public GameObject MAIN_MD;
    public GameObject MAIN_MD_ML;
    public GameObject MAIN_MD_MR;
    public GameObject MAIN_FINAL;

    public GameObject END_WIN;
    public GameObject END_LOSE;
    
    public GameObject eXitPanel;
    public GameObject infoPanel;
    public GameObject SoundPanel;

    public Button[] UIbtns;
    
    public GameObject[] TopBottom;
    public GameObject TransitionZtoHalf;



    // Start is called before the first frame update
    void Start()
    {
        // At startup this goes straight from the intro to the task screen and stops the intro
        // player.
        Intro_goto_Task();
    }

    // Update is called once per frame
    void Update()
    {
        MyVars = this;
    }

    public void ShowExit()
    {
        AudioManager.myAudio.ClickPlay();
        if (eXitPanel.activeInHierarchy)
        {
            eXitPanel.SetActive(false);
            EnableUI();
        }
        else
        {
            eXitPanel.SetActive(true);
            DisableUI();
        }
    }
    public void Exit_YES()
    {
        // Time.timeScale is global and survives a scene load, so it is set back to 1 here in case
        // the exit panel paused it.
        Time.timeScale = 1;
        lib.AssetBundleLoader.Instance.loadScene("LessonMenu", lib.AssetBundleLoader.Instance.LessonBundlePath, true);
    }

    public void ShowInfo()
    {
        AudioManager.myAudio.ClickPlay();
        if (infoPanel.activeInHierarchy)
        {
            infoPanel.SetActive(false);
            EnableUI();
        }
        else
        {
            infoPanel.SetActive(true);
            DisableUI();
        }
    }
    public void ShowSound()
    {
        AudioManager.myAudio.ClickPlay();
        if (SoundPanel.activeInHierarchy)
        {
            SoundPanel.SetActive(false);
            EnableUI();
        }
        else
        {
            SoundPanel.SetActive(true);
            DisableUI();
        }
    }
    public void DisableUI()
    {
        // A scale of 0 freezes scaled time, so WaitForSeconds coroutines stall until EnableUI
        // runs. This includes GameLogic.TakeSomeTime and the transitions here. UIbtns needs at
        // least three entries.
        Time.timeScale = 0;
        for (int i = 0; i < 3; i++)
        {
            UIbtns[i].interactable = false;
        }
    }
    public void EnableUI()
    {
        Time.timeScale = 1;
        for (int i = 0; i < 3; i++)
        {
            UIbtns[i].interactable = true;
        }
    }
    public void TopBottomShow()
    {
        for (int i = 0; i < 2; i++)
        {
            TopBottom[i].SetActive(true);
        }
    }

    public void Intro_goto_Task()
    {
        START_Intro.SetActive(false);
        START_Task.SetActive(true);
        UMP_Intro.GetComponent<UniversalMediaPlayer>().Stop();
        TopBottomShow();

    }

    public void Task_goto_WallPanel()
    {
        // The flag stays true once set, so the body runs only the first time. Back_To_Wall_Panel
        // checks the same flag before showing the panel again.
        if(GameLogic.MyVars.AnimationWallPanel==false)
        {
            START_Task.SetActive(false);
            START_Wall_Panel.SetActive(true);
            GameLogic.MyVars.AnimationWallPanel = true;
        }
        
    }

    public void Wall_Panel_btn_goto_main()
    {
        for (int i = 0; i < 3; i++)
        {
            Main_Manager.MyVars.VideoManagerScripts[i].SetActive(true);
        }
        START_Wall_Panel.SetActive(false);
        TransitionZtoHalf.SetActive(true);
        // Started by name. The coroutine waits 1.3 s before Prepare_Main_Scene and another 1.5 s
        // before hiding the overlay, so the overlay stays up about 2.8 s.
        StartCoroutine("TransitionToFull");
    }

    

    public void Main_go_To_MD()
    {

        MAIN_Full.SetActive(false);
        MAIN_FINAL.SetActive(false);
        // The mode is set to Half here, so replays go to Video_Manager_Half even if the caller did
        // not switch the mode.
        Main_Manager.MyVars.Mode_go_Half();
        MAIN_MD.SetActive(true);
        StartCoroutine("TransitionToHalf");

    }

    /// <summary>
    /// The ML and MR side parts are switched back on here because Main_go_To_Full hides them.
    /// </summary>
    IEnumerator TransitionToHalf()
    {
        MAIN_MD.SetActive(true);
        MAIN_MD_ML.SetActive(true);
        MAIN_MD_MR.SetActive(true);
        
        Video_Manager_Half.MyVars.StartVideo();
        yield return new WaitForSeconds(1.5f);
        TransitionZtoHalf.SetActive(false);
    }

    IEnumerator TransitionToFull()
    {
        
        yield return new WaitForSeconds(1.3f);
        //small delay in transition
        Main_Manager.MyVars.Prepare_Main_Scene();
        yield return new WaitForSeconds(1.5f);
        TransitionZtoHalf.SetActive(false);
    }

    public void Main_go_To_Full()
    {

        MAIN_Full.SetActive(true);
        MAIN_MD.SetActive(false);
        MAIN_MD_ML.SetActive(false);
        MAIN_MD_MR.SetActive(false);
    }

    public void Main_go_To_Win()
    {
        MAIN_FINAL.SetActive(true);
        // Win mode makes OnReplayPress send replays to VideoManager_win.
        Main_Manager.MyVars.Mode_go_Win();
        MAIN_MD.SetActive(false);
        MAIN_MD_ML.SetActive(false);
        MAIN_MD_MR.SetActive(false);
        MAIN_Full.SetActive(false);
    }

     public void Hide_Main_Parts()
    {
        MAIN_MD.SetActive(false);
        MAIN_MD_ML.SetActive(false);
        MAIN_MD_MR.SetActive(false);
        MAIN_Full.SetActive(false);
        MAIN_FINAL.SetActive(false);
        // Along with hiding every main view, this resets two Video_Manager_Half flags. Both end
        // screens and Back_To_Wall_Panel go through this.
        Video_Manager_Half.MyVars.EmotionPlayingHappy = false;
        Video_Manager_Half.MyVars.ReplayEnabledH = false;
    }

    public void Main_goto_End()
    {
        END_NAV.SetActive(true);
    }

    public void End_Visible_win()
    {
        Hide_Main_Parts();
        Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
        Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;
        for (int i = 0; i < 3; i++)
        {
            Main_Manager.MyVars.VideoManagerScripts[i].SetActive(false);
        }
        END_WIN.SetActive(true);
    }

    public void End_Visible_Lose()
    {
        Hide_Main_Parts();
        Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
        Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;
        for (int i = 0; i < 3; i++)
        {
            Main_Manager.MyVars.VideoManagerScripts[i].SetActive(false);
        }
        END_LOSE.SetActive(true);
    }

    
   
    public void Back_To_Wall_Panel()
    {
        Hide_Main_Parts();
        Video_Manager_Half.MyVars.ReplayEnabledH = false;
        Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
        for (int i = 0; i < 3; i++)
        {
            Main_Manager.MyVars.VideoManagerScripts[i].SetActive(true);
        }
        // The panel reappears only if the task screen has already led to it once, and its Animator
        // restarts the "VideoWall_" state.
        if (GameLogic.MyVars.AnimationWallPanel==true)
        {
            START_Wall_Panel.SetActive(true);
            START_Wall_Panel.GetComponent<Animator>().Play("VideoWall_");
        }
    }


    public void ReStart()
    {
        // Reloads Game_01 through the asset bundle loader with a fixed bundle path, where Exit_YES
        // uses LessonBundlePath.
        lib.AssetBundleLoader.Instance.loadScene("Game_01", "Lesson2/lesson2", true);
    }


    IEnumerator MyRestart()
    {
        yield return Application.LoadLevelAsync("Game_01");

    }
}
