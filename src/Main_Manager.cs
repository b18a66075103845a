/*
 * Tracks which of three video views is active and drives the switches between them.
 * Prepare_Main_Scene loads the question texts and opens the full view, and MaxMinButton reopens
 * that view. GoBackToMainFromFull returns to the half view and opens the doors. OnReplayPress
 * sends a replay to the video manager that matches current_Mode.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Main_Manager : MonoBehaviour
{
    public static Main_Manager MyVars;
    public enum App_Mode
    {
        Full_Mode = 0,
        Half_Mode = 1,        
        Win_Mode = 2,
    }

    /// <summary>
    /// OnReplayPress reads this to pick its replay target. Navigation also sets it through
    /// Mode_go_Half and Mode_go_Win.
    /// </summary>
    public App_Mode current_Mode;

    public GameObject ReplayBtn;
    public Animator Doors_;
    public bool Doors_Opened;
    public GameObject MinMaxBtn;
    public Sprite MaxSprite;
    public Sprite MinSprite;

    public GameObject[] VideoManagerScripts;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        MyVars = this;
    }

   public void Mode_go_Half()
    {
        print("Mode Changed to :" + current_Mode);
        current_Mode = App_Mode.Half_Mode;
    }
    public void Mode_go_Win()
    {
        current_Mode = App_Mode.Win_Mode;
    }
    public void Mode_go_Full()
    {        
        current_Mode = App_Mode.Full_Mode;
        print("Mode Changed to :" + current_Mode);
    }
    
    public void Prepare_Main_Scene()
    {
        GameLogic.MyVars.FirstEnter = true;
        Video_Manager_Half.MyVars.ReplayEnabledH = true;
        MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
        // The texts are assigned before the full view is shown, so the buttons are already filled
        // when it appears.
        GameLogic.MyVars.AsignTextValues();
        Mode_go_Full();
        Navigation.MyVars.Main_go_To_Full();
        VideoManager_Full.MyVars.StartVideo();
    }

    public void MaxMinButton()
    {
        // Unlike Prepare_Main_Scene, this skips AsignTextValues, so the current shuffle and button
        // texts stay as they are.
        Mode_go_Full();
        Navigation.MyVars.Main_go_To_Full();
        VideoManager_Full.MyVars.StartVideo();
    }

    public void GoBackToMainFromFull()
    {
        Mode_go_Half();
        Navigation.MyVars.Main_go_To_MD();
        Prepare_Main_Scene_Second();
    }

    public void Prepare_Main_Scene_Second() {
        StartCoroutine("DelayDoorsOpen"); 
    }
    IEnumerator DelayDoorsOpen()
    {
        Video_Manager_Half.MyVars.StartVideo();
        // The doors start opening one second after the half video starts.
        yield return new WaitForSeconds(1f);
        Doors_.Play("Doors_Opening");
    }
    public void OnReplayPress()
    {
        print(current_Mode);

        if (current_Mode == App_Mode.Half_Mode)
        {
            Video_Manager_Half.MyVars.ReplayCurrentVideo();
        }
        else if (current_Mode == App_Mode.Full_Mode)
        {
            VideoManager_Full.MyVars.ReplayCurrentVideo();
        }
        else if (current_Mode == App_Mode.Win_Mode)
        {
            VideoManager_win.MyVars.ReplayCurrentVideo();
        }       
    }

   
}
