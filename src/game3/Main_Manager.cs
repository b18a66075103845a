/*
 * Tracks which of three video layouts is active and routes Replay to the matching video manager.
 * Prepare_Main_Scene starts a question by filling the answers and playing its clip full screen.
 * GoBackToMainFromFull switches to the half layout, starts the half-screen clip and opens the
 * doors a second later.
 */
using System.Collections;
using System.Collections.Generic;
using game4;
using UnityEngine;
using UnityEngine.UI;


namespace game3
{
    public class Main_Manager : MonoBehaviour
    {
        /// <summary>
        /// Assigned in Update like the other managers, so it is null before this component's first
        /// frame.
        /// </summary>
        public static Main_Manager MyVars;
        public enum App_Mode
        {
            Full_Mode,//Mode Video play in full screen mode
            Half_Mode,// Mode when video play on left and rest of the ui is visible
            Win_Mode//Mode for the final video on left and the add ons
        }

        public App_Mode current_Mode;
        public GameObject ReplayBtn;

        public Animator Doors_;

        public bool Doors_Opened;

        public GameObject MinMaxBtn;
        public Sprite MaxSprite;
        public Sprite MinSprite;

        /// <summary>
        /// GameLogic.ResetOle deactivates the first three of these, so at least three are needed.
        /// </summary>
        public GameObject[] VideoManagerScripts;
        void Start()
        {

        }
        void Update()
        {
            MyVars = this;
        }
        public void Mode_go_Half()
        {
            // The log runs before the assignment, so it prints the mode being left.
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
            GameLogic.MyVars.AsignTextValues();
            Mode_go_Full();
            Navigation.MyVars.Main_go_To_Full();
            VideoManager_Full.MyVars.StartVideo();
        }



        public void MaxMinButton()
        {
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

        public void Prepare_Main_Scene_Second()
        {
            StartCoroutine("DelayDoorsOpen");
        }

        IEnumerator DelayDoorsOpen()
        {
            // Video_Manager_Half.StartVideo already plays Doors_Opening on these doors at once;
            // the animation is started again here after one second.
            Video_Manager_Half.MyVars.StartVideo();
            
            yield return new WaitForSeconds(1);
            Doors_.Play("Doors_Opening");
        }

        public void OnReplayPress()
        {
            print(current_Mode);
            // Replay restarts only the player of the current layout; the other two are left as
            // they are.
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
}
