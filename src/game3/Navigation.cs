/*
 * Drives the screen flow as a series of panel switches. An intro leads to a task screen, then a
 * wall panel, then a main area that alternates between a full and a half (MD) layout, and finally
 * to win or lose end screens. Other scripts reach it through the static MyVars, refreshed each
 * frame, and it calls into the Main_Manager, Video_Manager_Half and GameLogic singletons in turn.
 * Overlay panels pause the game through Time.timeScale and lock the first three UI buttons until
 * they are closed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UMP;
using lib;




namespace game3
{
    public class Navigation : MonoBehaviour
    {
        //all nav related to  UMP

        
        [Header("UMP")]
        public GameObject UMP_Intro;
        public GameObject UMP_Video_Full;
        public GameObject UMP_Video_Half;
        public GameObject UMP_Video_Final;

        /// <summary>
        /// Assigned in Update rather than Awake, so it is null until this object's first frame has
        /// run.
        /// </summary>
        public static Navigation MyVars;
       



        [Header("__NavButtons__________________")]

        public GameObject START_NAV;
        public GameObject MAIN_NAV;
        public GameObject END_NAV;

        [Header("START_NAV__________________")]
        public GameObject START_Intro;
        public GameObject START_Task;
        public GameObject START_Wall_Panel;
        
        [Header("__MAIN_NAV__________________")]
        public GameObject MAIN_Full;
        public GameObject MAIN_MD;
        public GameObject MAIN_MD_ML;
        public GameObject MAIN_MD_MR;
        public GameObject MAIN_FINAL;


        [Header("__End_NAV__________________")]
        public GameObject END_WIN;
        public GameObject END_LOSE;


        [Header("Other Panels on Treetop")]
        public GameObject eXitPanel;
        public GameObject infoPanel;
        public GameObject SoundPanel;
        /// <summary>
        /// DisableUI and EnableUI touch only indices 0 to 2, so this array needs at least three
        /// elements.
        /// </summary>
        public Button[] UIbtns;

        /// <summary>
        /// TopBottomShow activates indices 0 and 1, so at least two elements are needed.
        /// </summary>
        public GameObject[] TopBottom;

        /// <summary>
        /// Shared transition overlay. This class and the video managers switch it on before a
        /// layout change and off after a fixed delay.
        /// </summary>
        public GameObject TransitionZtoHalf;

        

        
        void Start()
        {
            
               

        }

       
        void Update()
        {
            MyVars = this;
        }

        /// <summary>
        /// Each Show method is a toggle. Opening its panel pauses time and locks the UI buttons;
        /// closing it restores both.
        /// </summary>
        public void ShowExit() 
        {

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
            // Time is restored first because opening the exit panel paused it through DisableUI.
            Time.timeScale = 1;

            AssetBundleLoader.Instance.loadScene("LessonMenu", AssetBundleLoader.Instance.LessonBundlePath, true);
           
        }


        public void ShowInfo()
        {
            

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
            //interactions interrupted

            Time.timeScale = 0;
          

           // With timeScale at 0, scaled WaitForSeconds delays in coroutines stall until EnableUI
           // sets it back to 1.
           for(int t = 0; t < 3; t++)
            {

                UIbtns[t].interactable = false;
            }

        }

        public void EnableUI()
        {

            Time.timeScale = 1;
           

            for (int t = 0; t < 3; t++)
            {

                 UIbtns[t].interactable = true;

            }

        }

        public void TopBottomShow()
        {
            

            for(int t=0; t<2; t++)
            {
                TopBottom[t].SetActive(true);

            }
        }

        /// <summary>
        /// Leaves the intro for the task screen, stops the intro video and reveals the top and
        /// bottom bars.
        /// </summary>
        public void Intro_goto_Task()
        {
            

            START_Intro.SetActive(false);
            START_Task.SetActive(true);

           

            UMP_Intro.GetComponent<UniversalMediaPlayer>().Stop();

            TopBottomShow();
        }


        public void Task_goto_WallPanel()
        {
            // AnimationWallPanel acts as a latch. The first call switches to the wall panel and
            // sets it, and later calls do nothing while it stays true.
            if(!GameLogic.MyVars.AnimationWallPanel)
            {

                START_Task.SetActive(false);
                START_Wall_Panel.SetActive(true);

                GameLogic.MyVars.AnimationWallPanel = true;
            }

        }
        //PANEL


        public void Wall_Panel_btn_goto_main()
        {
            // Turns on the three video manager objects, which the end screens switch off.
            for (int l = 0; l < 3; l++)
            {
                Main_Manager.MyVars.VideoManagerScripts[l].SetActive(true);
            }

                START_Wall_Panel.SetActive(false);

            TransitionZtoHalf.SetActive(true);

            // TransitionToFull waits 1.3 s under the overlay before preparing the main scene, then
            // hides the overlay 1.5 s later, 2.8 s in total.
            StartCoroutine("TransitionToFull");

           
        }





        //full to half LOGIC



        public void Main_go_To_MD()
        {
            //on main medium button 

           

            MAIN_Full.SetActive(false);
            MAIN_FINAL.SetActive(false);

            
            // The full and final sections are hidden at once while Main_Manager switches to half
            // mode. The MD panels only appear later, under the overlay, in TransitionToHalf.
            Main_Manager.MyVars.Mode_go_Half();

           

            StartCoroutine("TransitionToHalf");

            
            

        }

        IEnumerator TransitionToHalf()
        {
            TransitionZtoHalf.SetActive(true);

            // The 1.3 s wait lets the overlay cover the screen before the three MD panels appear
            // and the half video starts. The overlay then stays up for 1.5 s more.
            yield return new WaitForSeconds(1.3f);

            MAIN_MD.SetActive(true );
            MAIN_MD_ML.SetActive(true);
            MAIN_MD_MR.SetActive(true);

            Video_Manager_Half.MyVars.StartVideo();
            
            yield return new WaitForSeconds(1.5f);
            TransitionZtoHalf.SetActive(false);
        }

        IEnumerator TransitionToFull()
        {
            

            yield return new WaitForSeconds(1.3f);

            Main_Manager.MyVars.Prepare_Main_Scene();

            yield return new WaitForSeconds(1.5f);
            TransitionZtoHalf.SetActive(false);
        }




        //halft to full LOGIC


        public void Main_go_To_Full()
        {
            

            // Reverses the half layout by showing only the full panel; no video or transition is
            // started here.
            MAIN_Full.SetActive(true);

            MAIN_MD.SetActive(false);
            MAIN_MD_ML.SetActive(false);
            MAIN_MD_MR.SetActive(false);

        }

        //winn scene__


        public void Main_go_To_Win()
        {
            MAIN_FINAL.SetActive(true);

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
            // Also resets the half video manager's happy-emotion and replay flags along with
            // hiding every main section.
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

            // Both end screens disable the replay and min/max buttons and switch off the three
            // video manager objects before showing their own panel.
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
            Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;

            for (int l = 0; l < 3; l++)
            {
                Main_Manager.MyVars.VideoManagerScripts[l].SetActive(false);
            }

            END_WIN.SetActive(true);


        }

        public void End_Visible_Lose()
        {
            Hide_Main_Parts();

            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
            Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;

            for (int l = 0; l < 3; l++)
            {
                Main_Manager.MyVars.VideoManagerScripts[l].SetActive(false);
            }

            END_LOSE.SetActive(true);

        }

        public void Back_To_Wall_Panel()
        {
            
            Hide_Main_Parts();
            // Unlike the end screens, only the replay button is disabled here, and the video
            // manager objects are turned back on.
            Video_Manager_Half.MyVars.ReplayEnabledH = false;

            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;

            for (int l = 0; l < 3; l++)
            {
                Main_Manager.MyVars.VideoManagerScripts[l].SetActive(true);
            }
            // The wall panel is only restored once it has been reached before, and its animator is
            // restarted from the VideoWall_ state.
            if (GameLogic.MyVars.AnimationWallPanel)
            {
                START_Wall_Panel.SetActive(true);


                START_Wall_Panel.GetComponent<Animator>().Play("VideoWall_");

            }
        }
        
        public void ReStart()
        {


            // Restarting reloads the Main_App scene asynchronously rather than resetting the
            // fields of this object.
            StartCoroutine(MyRestart());
            
            

        }
        IEnumerator MyRestart()
        {
            yield return Application.LoadLevelAsync("Main_App");
        }

       

    }
}
