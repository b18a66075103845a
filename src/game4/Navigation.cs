/*
 * Switches panels between the intro, task, wall panel, main video views and end screens, and
 * toggles the exit, info and sound overlays. Opening an overlay pauses the game by setting
 * Time.timeScale to 0 and locks the first three UIbtns, and closing it undoes both.
 * Wall_Panel_btn_goto_main and Main_go_To_MD run timed transitions: a cover object shows, the next
 * view is prepared 1.3 seconds later, and the cover hides 1.5 seconds after that. End screens and
 * the return to the wall panel first hide every main part and clear flags on the half video
 * manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace game4 
{
public class Navigation : MonoBehaviour
{
    public GameObject UMP_Intro;
    public GameObject UMP_Video_Full;
    public GameObject UMP_Video_Half;
    public GameObject UMP_Video_Final;

    /// <summary>
    /// Assigned in Update, so it is null until this component's first frame.
    /// </summary>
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
    /// <summary>
    /// Two objects, both shown by TopBottomShow once the intro ends.
    /// </summary>
    public GameObject[] TopBottom;
    
    /// <summary>
    /// Cover object shared by TransitionToFull and TransitionToHalf.
    /// </summary>
    public GameObject TransitionZtoHalf;

    
    void Start()
    {  
    }

    void Update()
    {
        MyVars = this;
    }

    public void ShowExit()
    {
        // Each overlay toggle checks activeInHierarchy, so one call closes a visible panel and the
        // next opens it again.
        if (eXitPanel.activeInHierarchy==true)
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
        // Application.Quit has no effect inside the Unity editor.
        Application.Quit();
    }
    
    public void ShowInfo()
    {
        if (infoPanel.activeInHierarchy==true)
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
        if (SoundPanel.activeInHierarchy==true)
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
       // With timeScale 0, WaitForSeconds in running coroutines such as the transitions also stops
       // advancing until EnableUI sets it back to 1.
       Time.timeScale = 0f;
        for (int i = 0; i < 3; i++)
        {
          UIbtns[i].GetComponent<Button>().interactable=false;   
        }
    }
    
    public void EnableUI()
    {
        Time.timeScale = 1f;
        for (int i = 0; i < 3; i++)
        {
          UIbtns[i].GetComponent<Button>().interactable=true;   
        }
    }

    public void TopBottomShow ()
    {
       for (int i = 0; i < 2; i++)
       {
          TopBottom[i].SetActive(true);
       } 
    }

    public void Intro_goto_Task ()
    {
       START_Intro.SetActive(false);
       START_Task.SetActive(true);
       // Stops the intro player when leaving the intro so its video doesn't keep running behind
       // the task panel.
       UMP_Intro.GetComponent<UMP.UniversalMediaPlayer>().Stop();
       TopBottomShow();
    }

    public void Task_goto_WallPanel ()
    {
        // AnimationWallPanel makes this a one-time move; later calls do nothing, and
        // Back_To_Wall_Panel checks the same flag before reopening the panel.
        if (GameLogic.MyVars.AnimationWallPanel==false)
        {
          START_Task.SetActive(false);
          START_Wall_Panel.SetActive(true);  
          GameLogic.MyVars.AnimationWallPanel=true;
        }      
    }

    public void Wall_Panel_btn_goto_main ()
    {
        for (int i = 0; i < 3; i++)
        {
            // Switches the three video manager objects on before the transition, so they are
            // active when Prepare_Main_Scene runs.
            Main_Manager.MyVars.VideoManagerScripts[i].SetActive(true);   
        }
       START_Wall_Panel.SetActive(false); 
       TransitionZtoHalf.SetActive(true);
       // Started by name, so the coroutine must keep the name TransitionToFull.
       StartCoroutine("TransitionToFull");
    }

    public void Main_go_To_MD ()
    {
       MAIN_Full.SetActive(false);
       MAIN_FINAL.SetActive(false);
       // Half_Mode is set before the delay, so replay already targets the half video during the
       // transition.
       Main_Manager.MyVars.Mode_go_Half();
       StartCoroutine("TransitionToHalf");
    }

    IEnumerator TransitionToHalf() 
    {
        TransitionZtoHalf.SetActive(true);
        // The cover stays up 1.3 s before the half views appear and 1.5 s after the video starts,
        // about 2.8 s in all.
        yield return new WaitForSeconds(1.3f);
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
        // Prepare_Main_Scene fills the answers and switches to the full view while the cover still
        // hides the screen.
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
       // Win_Mode makes OnReplayPress use the win video manager.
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
       // Clears the half video manager's happy and replay flags so the next view doesn't inherit
       // them.
       Video_Manager_Half.MyVars.EmotionPlayingHappy=false;
       Video_Manager_Half.MyVars.ReplayEnabledH=false;
    }

    public void Main_goto_End ()
    {
       END_NAV.SetActive(true);
    }

    public void End_Visible_win ()
    {
        Hide_Main_Parts();
        Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable=false;
        Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable=false;
        // Turns off the three video manager objects so no round video stays active behind the win
        // screen.
        for (int i = 0; i < 3; i++)
        {
            Main_Manager.MyVars.VideoManagerScripts[i].SetActive(false);   
        }
        END_WIN.SetActive(true);
    }

    public void End_Visible_Lose()
    {
       Hide_Main_Parts();
       Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable=false;
       Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable=false;
       for (int i = 0; i < 3; i++)
        {
            Main_Manager.MyVars.VideoManagerScripts[i].SetActive(false);   
        }
       END_LOSE.SetActive(true); 
    }

    public void Back_To_Wall_Panel()
    {
       Hide_Main_Parts();
       Video_Manager_Half.MyVars.ReplayEnabledH=false;
       Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable=false; 
       for (int i = 0; i < 3; i++)
        {
            Main_Manager.MyVars.VideoManagerScripts[i].SetActive(true);   
        }
       // The wall panel reopens only if Task_goto_WallPanel has shown it before, and its
       // VideoWall_ animation is played again.
       if (GameLogic.MyVars.AnimationWallPanel==true)
       {
           START_Wall_Panel.SetActive(true); 
           START_Wall_Panel.GetComponent<Animator>().Play("VideoWall_");
       }
    }

    public void ReStart()
    {
        StartCoroutine( MyRestart());
    }

    IEnumerator  MyRestart()
    {
        // Waits for the asynchronous load of the scene named Main_App to finish.
        yield return Application.LoadLevelAsync("Main_App");
    }
    
}
}
