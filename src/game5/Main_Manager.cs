/*
 * Coordinates which of three video views (full, half, win) is active and routes the shared replay
 * button to the matching video manager. Navigation's transition coroutine calls Prepare_Main_Scene
 * to start the full-view video. Returning from full view switches to half mode, moves to the half
 * panels and plays the half video with the doors opening. The class reads and writes state on
 * GameLogic, Navigation and the video managers through their static MyVars fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game5 {
    public class Main_Manager : MonoBehaviour {
        /// <summary>
        /// Assigned on every Update, so it is null until this component's first frame has run.
        /// </summary>
        public static Main_Manager MyVars;
        public App_Mode current_Mode;
        public GameObject ReplayBtn;
        public Animator Doors_;
        public bool Doors_Opened;
        public GameObject MinMaxBtn;
        public Sprite MaxSprite;
        public Sprite MinSprite;
        /// <summary>
        /// Navigation activates and deactivates the first three entries, so at least three are
        /// required.
        /// </summary>
        public GameObject[] VideoManagerScripts;
        public enum App_Mode {
            Full_Mode,
            Half_Mode,
            Win_Mode,
        }

        // Use this for initialization
        void Start() {

        }

        // Update is called once per frame
        void Update() {
            MyVars = this;
        }

        public void Mode_go_Half() {
            print("Mode Changed to :" + current_Mode);
            current_Mode = App_Mode.Half_Mode;
        }

        public void Mode_go_Win() {
            current_Mode = App_Mode.Win_Mode;
        }

        public void Mode_go_Full() {
            current_Mode = App_Mode.Full_Mode;
            print("Mode Changed to :" + current_Mode);
        }

        /// <summary>
        /// Sets the first-visit flags on GameLogic and the half manager, then disables replay until
        /// a video ends.
        /// </summary>
        public void Prepare_Main_Scene() {
            GameLogic.MyVars.FirstEnter = true;
            Video_Manager_Half.MyVars.ReplayEnabledH = true;
            MyVars.ReplayBtn.GetComponent<UnityEngine.UI.Button>().interactable = false;
            GameLogic.MyVars.AsignTextValues();
            Mode_go_Full();
            Navigation.MyVars.Main_go_To_Full();
            VideoManager_Full.MyVars.StartVideo();
        }

        public void MaxMinButton() {
            Mode_go_Full();
            Navigation.MyVars.Main_go_To_Full();
            VideoManager_Full.MyVars.StartVideo();
        }

        /// <summary>
        /// Main_go_To_MD starts its own coroutine that calls Video_Manager_Half.StartVideo after
        /// 1.3s, so the half video is started here at once and again by that coroutine.
        /// </summary>
        public void GoBackToMainFromFull() {
            Mode_go_Half();
            Navigation.MyVars.Main_go_To_MD();
            Prepare_Main_Scene_Second();
        }

        public void Prepare_Main_Scene_Second() {
            StartCoroutine("DelayDoorsOpen");
        }

        IEnumerator DelayDoorsOpen() {
            Video_Manager_Half.MyVars.StartVideo();
            // This wait is in scaled time, so the doors stay shut while Navigation has paused time
            // with timeScale 0.
            yield return new WaitForSeconds(1.0f);
            Doors_.Play("Doors_Opening");
        }

        /// <summary>
        /// If no branch matches, nothing replays.
        /// </summary>
        public void OnReplayPress() {
            print(current_Mode);
            if(current_Mode == App_Mode.Half_Mode) {
                Video_Manager_Half.MyVars.ReplayCurrentVideo();
            } else if (current_Mode == App_Mode.Full_Mode) {
                VideoManager_Full.MyVars.ReplayCurrentVideo();
            } else if(current_Mode == App_Mode.Win_Mode) {
                VideoManager_win.MyVars.ReplayCurrentVideo();
            }
        }
    }
}
