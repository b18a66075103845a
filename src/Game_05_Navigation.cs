/*
 * Moves between the game-five screens by turning scene objects on and off. Start skips straight
 * from the intro video to the task screen, and Task_To_Castle, Castle_To_Lose and End_Visible_win
 * then lead on to castle play and the end screens. The exit, info and sound panels each toggle
 * open or shut and hide Game_05_GameLogic's touch controls while open. Exit_YES and ReStart leave
 * the scene through AssetBundleLoader.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;//load /unload the scene
using UMP;
using lib;
public class Game_05_Navigation : MonoBehaviour
{

    /// <summary>
    /// Assigned in every Update, so it stays null until this object's first frame.
    /// </summary>
    public static Game_05_Navigation MyVars;

    public int mode;

    public GameObject UMP_Intro;


    public GameObject Main_Castle;
    public GameObject Main_Castle_Out_UI_3D;
    public GameObject END_NAV;
    public GameObject START_Intro;
    public GameObject START_Task;
    public GameObject END_WIN;
    public GameObject END_LOSE;
    public GameObject Ui_top;
    public GameObject Ui_bot;
    public GameObject Task_3d;
    public GameObject eXitPanel;
    public GameObject infoPanel;
    public GameObject SoundPanel;

    public int SlectedMode;

    public AudioMixer audioMixer;
    // Use this for initialization
    void Start()
    {
        Intro_To_Task();
    }

    // Update is called once per frame
    void Update()
    {
        MyVars = this;
    }

    /// <summary>
    /// Writes through MyVars, so a call before this object's first Update would find it null.
    /// </summary>
    public void DanielSelected()
    {
        MyVars.mode = 0;
    }

    public void VickySelected()
    {
        MyVars.mode = 1;
    }

    /// <summary>
    /// Uses activeInHierarchy as the toggle state. The null check covers frames where
    /// Game_05_GameLogic.MyVars is not yet set.
    /// </summary>
    public void ShowExit()
    {
        if (eXitPanel.activeInHierarchy == true)
        {

            eXitPanel.SetActive(false);
            if (Game_05_GameLogic.MyVars != null)
                Game_05_GameLogic.MyVars.TouchControler.SetActive(true);
        }
        else
        {
            eXitPanel.SetActive(true);
            if (Game_05_GameLogic.MyVars != null)
                Game_05_GameLogic.MyVars.TouchControler.SetActive(false);
        }

    }


    public void Exit_YES()
    {
        AssetBundleLoader.Instance.loadScene("LessonMenu",AssetBundleLoader.Instance.LessonBundlePath, true);
    }

    public void ShowInfo()
    {
        if (infoPanel.activeInHierarchy == true)
        {

            infoPanel.SetActive(false);
            if (Game_05_GameLogic.MyVars != null)
                Game_05_GameLogic.MyVars.TouchControler.SetActive(true);
        }
        else
        {
            infoPanel.SetActive(true);
            if (Game_05_GameLogic.MyVars != null)
                Game_05_GameLogic.MyVars.TouchControler.SetActive(false);
        }

    }

    public void ShowSound()
    {
        if (SoundPanel.activeInHierarchy == true)
        {

            SoundPanel.SetActive(false);
            if (Game_05_GameLogic.MyVars != null)
                Game_05_GameLogic.MyVars.TouchControler.SetActive(true);
        }
        else
        {
            SoundPanel.SetActive(true);
            if (Game_05_GameLogic.MyVars != null)
                Game_05_GameLogic.MyVars.TouchControler.SetActive(false);
            print("Sound Setting ON");
        }

    }
    /// <summary>
    /// Stops the intro video player and shows the task UI, both UI bars, the castle and the 3D
    /// task. Start calls it directly, so the intro screen is hidden from the first frame.
    /// </summary>
    public void Intro_To_Task()
    {
        UMP_Intro.GetComponent<UniversalMediaPlayer>().Stop();


        START_Intro.SetActive(false);
        START_Task.SetActive(true);
        Ui_top.SetActive(true);
        Ui_bot.SetActive(true);
        Main_Castle.SetActive(true);
        Task_3d.SetActive(true);
    }

    /// <summary>
    /// Hides the task screen and 3D task and shows the castle's outside UI; Main_Castle stays
    /// active from Intro_To_Task.
    /// </summary>
    public void Task_To_Castle()
    {
        START_Task.SetActive(false);
        Main_Castle_Out_UI_3D.SetActive(true);
    
        Task_3d.SetActive(false);


    }

    /// <summary>
    /// Hides the castle and its outside UI and shows the lose screen.
    /// </summary>
    public void Castle_To_Lose()
    {
        Main_Castle.SetActive(false);
        Main_Castle_Out_UI_3D.SetActive(false);
        END_LOSE.SetActive(true);


    }

    public void End_Visible_win()
    {
        Main_Castle.SetActive(false);
        END_WIN.SetActive(true);
        Main_Castle_Out_UI_3D.SetActive(false);

    }

    /// <summary>
    /// Shows only the lose screen and leaves the castle objects as they are.
    /// </summary>
    public void End_Visible_Lose()
    {
        END_LOSE.SetActive(true);



    }

    /// <summary>
    /// Reloads the Game_05 scene from a fixed bundle path, not the LessonBundlePath that Exit_YES
    /// uses.
    /// </summary>
    public void ReStart()
    {
        AssetBundleLoader.Instance.loadScene("Game_05", "Lesson27/lesson27", true);
    }

    /// <summary>
    /// Starts async loading of build index 0, sets the SFX, music and master mixer parameters to 0,
    /// -11 and 0 while it loads, and waits for it to finish.
    /// </summary>
    IEnumerator MyRestart()
    {
        AsyncOperation async = Application.LoadLevelAsync(0);
        audioMixer.SetFloat("SFXVolume", 0);
        audioMixer.SetFloat("MusicVolume", -11);
        audioMixer.SetFloat("MasterVolume", 0);
        yield return async;


    }
}
