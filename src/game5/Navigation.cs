/*
 * Switches the app between its start, main and end screens by activating and deactivating panels,
 * and runs the timed overlay transitions between them. The exit, info and sound panels each toggle
 * open and closed, and pause the game and lock the first three UI buttons while open. Other
 * scripts reach this instance through the static MyVars and call its Main_go_To_* methods. The
 * methods read GameLogic flags and drive Main_Manager and the video managers, so those objects
 * must already have set their own MyVars.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace game5 {
    public class Navigation : MonoBehaviour {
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


        /// <summary>
        /// Only the first three buttons are toggled, so the array needs at least three.
        /// </summary>
        public Button[] UIbtns;

        public GameObject UMP_Intro;
        public GameObject UMP_Video_Full;
        public GameObject UMP_Video_Half;
        public GameObject UMP_Video_Final;

        /// <summary>
        /// Needs at least two entries, which TopBottomShow activates.
        /// </summary>
        public GameObject[] TopBottom;

        public GameObject TransitionZtoHalf;
        public static Navigation MyVars;

        // Use this for initialization
        void Start() {
   
        }

        // Update is called once per frame
        void Update() {
            // Set each frame, so MyVars is available only after this component's first Update.
            MyVars = this;
        }

        /// <summary>
        /// Each panel toggle closes the panel and resumes play if it is shown, and otherwise opens
        /// it and pauses. Two panels opened together share one pause, so closing either resumes
        /// time.
        /// </summary>
        public void ShowExit() {
            if (eXitPanel.activeInHierarchy) {
                eXitPanel.SetActive(false);
                EnableUI();
            } else {
                eXitPanel.SetActive(true);
                DisableUI();
            }
        }
      
        public void Exit_YES() {
            Application.Quit();
        }

        public void ShowInfo() {
            if (infoPanel.activeInHierarchy) {
                infoPanel.SetActive(false);
                EnableUI();
            } else {
                infoPanel.SetActive(true);
                DisableUI();
            }
        }


        public void ShowSound() {
            if (SoundPanel.activeInHierarchy) {
                SoundPanel.SetActive(false);
                EnableUI();
            } else {
                SoundPanel.SetActive(true);
                DisableUI();
            }
        }


        /// <summary>
        /// timeScale 0 also stalls every WaitForSeconds coroutine in these scripts until EnableUI
        /// runs.
        /// </summary>
        public void DisableUI() {
            Time.timeScale = 0;
            for (int a = 0; a < 3; a++) {
                UIbtns[a].interactable = false;
            }
        }


        public void EnableUI() {
            Time.timeScale = 1;
            for (int a = 0; a < 3; a++) {
                UIbtns[a].interactable = true;
            }
        }

        public void TopBottomShow() {
            for (int a = 0; a < 2; a++) {
                TopBottom[a].SetActive(true);
            }
        }

        public void Intro_goto_Task() {
            START_Intro.SetActive(false);
            START_Task.SetActive(true);
            UMP_Intro.GetComponent<UMP.UniversalMediaPlayer>().Stop();
            TopBottomShow();
        }

        /// <summary>
        /// AnimationWallPanel makes this a one-shot step, and Back_To_Wall_Panel later reads the
        /// same flag.
        /// </summary>
        public void Task_goto_WallPanel() {
            if (!GameLogic.MyVars.AnimationWallPanel) {
                START_Task.SetActive(false);
                START_Wall_Panel.SetActive(true);
                GameLogic.MyVars.AnimationWallPanel = true;
            }
        }

        /// <summary>
        /// The three video manager objects are activated before the transition so that their Update
        /// calls have set MyVars by the time Prepare_Main_Scene runs 1.3s later.
        /// </summary>
        public void Wall_Panel_btn_goto_main() {
            for (int a = 0; a < 3; a++) {
                Main_Manager.MyVars.VideoManagerScripts[a].SetActive(true);
            }
            START_Wall_Panel.SetActive(false);
            TransitionZtoHalf.SetActive(true);
            StartCoroutine("TransitionToFull");
        }

        public void Main_go_To_MD() {
            MAIN_Full.SetActive(false);
            MAIN_FINAL.SetActive(false);
            Main_Manager.MyVars.Mode_go_Half();
            StartCoroutine("TransitionToHalf");
        }

        /// <summary>
        /// Timeline: overlay on at 0s, half panels shown and half video started at 1.3s, overlay
        /// off at 2.8s.
        /// </summary>
        IEnumerator TransitionToHalf() {
            TransitionZtoHalf.SetActive(true);
            yield return new WaitForSeconds(1.3f);
            MAIN_MD.SetActive(true);
            MAIN_MD_ML.SetActive(true);
            MAIN_MD_MR.SetActive(true);
            Video_Manager_Half.MyVars.StartVideo();
            yield return new WaitForSeconds(1.5f);
            TransitionZtoHalf.SetActive(false);
        }

        /// <summary>
        /// Same timing as TransitionToHalf, with Main_Manager's full-view setup at 1.3s and the
        /// overlay hidden at 2.8s.
        /// </summary>
        IEnumerator TransitionToFull() {
            yield return new WaitForSeconds(1.3f);
            Main_Manager.MyVars.Prepare_Main_Scene();
            yield return new WaitForSeconds(1.5f);
            TransitionZtoHalf.SetActive(false);
        }

        public void Main_go_To_Full() {
            MAIN_Full.SetActive(true);
            MAIN_MD.SetActive(false);
            MAIN_MD_ML.SetActive(false);
            MAIN_MD_MR.SetActive(false);

        }

        public void Main_go_To_Win() {
            MAIN_FINAL.SetActive(true);
            Main_Manager.MyVars.Mode_go_Win();
            MAIN_MD.SetActive(false);
            MAIN_MD_ML.SetActive(false);
            MAIN_MD_MR.SetActive(false);

            MAIN_Full.SetActive(false);
        }

        /// <summary>
        /// Also clears the half manager's happy-playing and replay flags so that a later entry
        /// starts fresh.
        /// </summary>
        public void Hide_Main_Parts() {
            MAIN_MD.SetActive(false);
            MAIN_MD_ML.SetActive(false);
            MAIN_MD_MR.SetActive(false);

            MAIN_Full.SetActive(false);

            MAIN_FINAL.SetActive(false);
            Video_Manager_Half.MyVars.EmotionPlayingHappy = false;
            Video_Manager_Half.MyVars.ReplayEnabledH = false;
           
        }

        public void Main_goto_End() {
            END_NAV.SetActive(true);
        }

        /// <summary>
        /// Disables replay and min/max and deactivates the video managers before showing the result
        /// panel.
        /// </summary>
        public void End_Visible_win() {
            Hide_Main_Parts();

            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
            Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;
            for (int a = 0; a < 3; a++) {
                Main_Manager.MyVars.VideoManagerScripts[a].SetActive(false);
            }
            END_WIN.SetActive(true);
        }
        public void End_Visible_Lose() {
            Hide_Main_Parts();

            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
            Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;
            for (int a = 0; a < 3; a++) {
                Main_Manager.MyVars.VideoManagerScripts[a].SetActive(false);
            }
            END_LOSE.SetActive(true);
        }

        /// <summary>
        /// Reactivates the video managers and replays the wall animation only if the wall panel was
        /// reached before.
        /// </summary>
        public void Back_To_Wall_Panel() {
            Hide_Main_Parts();
            Video_Manager_Half.MyVars.ReplayEnabledH = false;
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
            for (int a = 0; a < 3; a++) {
                Main_Manager.MyVars.VideoManagerScripts[a].SetActive(true);
            }
            if (GameLogic.MyVars.AnimationWallPanel) {
                START_Wall_Panel.SetActive(true);
                START_Wall_Panel.GetComponent<Animator>().Play("VideoWall_");
            }
        
        }

        public void ReStart() {
            StartCoroutine(MyRestart());
        }

        /// <summary>
        /// Reloads the "Main_App" scene and resumes after the asynchronous load completes.
        /// </summary>
        IEnumerator MyRestart() {
            yield return Application.LoadLevelAsync("Main_App");
        }

    }
}
