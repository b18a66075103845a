/*
 * Tracks which of three video modes is current and sends the replay button to the matching video
 * manager. Prepare_Main_Scene starts a round: it fills the answer buttons, switches to the full
 * view and starts the full video. GoBackToMainFromFull moves to the half view, starts the half
 * video and plays the door animation one second later. MaxMinButton switches back to the full view
 * and restarts its video.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace game4 
{
public class Main_Manager : MonoBehaviour
{
public static Main_Manager MyVars;
     
    /// <summary>
    /// Each value picks the video manager that OnReplayPress replays: full, half or win.
    /// </summary>
    public enum App_Mode
    {
        Full_Mode, Half_Mode, Win_Mode
    };

    public App_Mode current_Mode;

    public GameObject ReplayBtn;
    public Animator Doors_;
    public bool Doors_Opened;
    public GameObject MinMaxBtn;
    public Sprite MaxSprite;
    public Sprite MinSprite;
    public GameObject[] VideoManagerScripts;
    
   
    private void Start()
    {
    }

    void Update()
    {
        MyVars = this;  
    }
    
    public void Mode_go_Half ()
    {
        // Logs before assigning, so the printed value is the mode being left.
        print("Mode Changed to :" + current_Mode);
        current_Mode = App_Mode.Half_Mode; 
    }
    
    public void Mode_go_Win ()
    {
        current_Mode = App_Mode.Win_Mode; 
    }

    public void Mode_go_Full()
    {
        current_Mode = App_Mode.Full_Mode; 
        print("Mode Changed to :" + current_Mode);   
    }
    public void Prepare_Main_Scene ()
    {
        GameLogic.MyVars.FirstEnter=true;
        Video_Manager_Half.MyVars.ReplayEnabledH=true;
        // Replay is locked when a round's full video starts.
        MyVars.ReplayBtn.GetComponent<Button>().interactable=false;
        GameLogic.MyVars.AsignTextValues();
        Mode_go_Full();
        Navigation.MyVars.Main_go_To_Full();
        VideoManager_Full.MyVars.StartVideo();
    }
    
    public void MaxMinButton ()
    {
        Mode_go_Full();
        Navigation.MyVars.Main_go_To_Full();
        VideoManager_Full.MyVars.StartVideo();
    } 

    public void GoBackToMainFromFull ()
    {
        Mode_go_Half();
        Navigation.MyVars.Main_go_To_MD();
        Prepare_Main_Scene_Second();
    }

    public void Prepare_Main_Scene_Second ()
    {
       StartCoroutine("DelayDoorsOpen"); 
    }

    IEnumerator DelayDoorsOpen() 
    {
        // Starts the half video immediately; the door animation follows one second later.
        Video_Manager_Half.MyVars.StartVideo();
        yield return new WaitForSeconds(1.0f);
        Doors_.Play("Doors_Opening");
    }

    public void OnReplayPress ()
    {
        print(current_Mode);
        // Win_Mode is set by Navigation.Main_go_To_Win; a mode matching no branch replays nothing.
        if (current_Mode ==App_Mode.Half_Mode)
        {
            Video_Manager_Half.MyVars.ReplayCurrentVideo();
        }
        else if (current_Mode ==App_Mode.Full_Mode)
        {
            VideoManager_Full.MyVars.ReplayCurrentVideo();
        }
        else if (current_Mode ==App_Mode.Win_Mode)
        {
            VideoManager_win.MyVars.ReplayCurrentVideo();
        }
    }
    
}
}
