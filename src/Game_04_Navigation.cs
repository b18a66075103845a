/*
 * Drives the screen flow by switching panel objects on and off. Start goes straight from the intro
 * to the task screen, and button handlers then move to the castle and on to the win or lose
 * screens. The exit, info and sound panels toggle independently, and the scene is left through the
 * shared asset bundle loader. Other scripts reach this instance through the static MyVars.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.AI;
using UnityEngine.UI;
using lib;

public class Game_04_Navigation : MonoBehaviour
{
    /// <summary>
    /// Reassigned on every Update, so it stays null until this component has run its first frame.
    /// </summary>
    public static Game_04_Navigation MyVars;

    //Game Objects
    public GameObject UMP_Intro;
    public GameObject Main_Castle;
    public GameObject Player;
    public GameObject Main_Castle_Out_UI_3D;
    public GameObject END_NAV;

    public GameObject START_Intro;
    public GameObject START_Task;
    public GameObject END_WIN;
    public GameObject END_LOSE;

    public GameObject eXitPanel;
    public GameObject infoPanel;
    public GameObject SoundPanel;
    public GameObject Close_btn;
    public GameObject Settings_info_btns;

    /// <summary>
    /// Written by SelectedPlayer as 0 or 1 depending on which button was chosen.
    /// </summary>
    public int SlectedMode;
    public AudioMixer audioMixer;


    void Start()
    {
        Intro_To_Task();
    }
    void Update()
    {
        MyVars = this;
        
    }
    public void ShowExit()
    {

        if (eXitPanel.activeInHierarchy)
        {
            eXitPanel.SetActive(false);
        }
        else
        {
            eXitPanel.SetActive(true);
        }

    }

    public void Exit_YES()
    {
        lib.AssetBundleLoader.Instance.loadScene("LessonMenu", lib.AssetBundleLoader.Instance.LessonBundlePath, true);
    }

    public void ShowInfo()
    {
        if (infoPanel.activeInHierarchy)
        {
            infoPanel.SetActive(false);
        }
        else
        {
            infoPanel.SetActive(true);
        }

    }
    public void ShowSound()
    {
        if (SoundPanel.activeInHierarchy)
        {
            SoundPanel.SetActive(false);
        }
        else
        {
            SoundPanel.SetActive(true);
        }

    }

   /// <summary>
   /// Runs from Start, so the intro is hidden and its media player stopped before the first frame.
   /// </summary>
   public void Intro_To_Task()
   {          
        START_Intro.SetActive(false);
        START_Task.SetActive(true);
        Close_btn.SetActive(true);
        Settings_info_btns.SetActive(true);
        UMP_Intro.GetComponent<UMP.UniversalMediaPlayer>().Stop();

   }
    public void Task_To_Castle()
    {
        START_Task.SetActive(false);
        Main_Castle.SetActive(true);
        Main_Castle_Out_UI_3D.SetActive(true);
    }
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
    }
    public void End_Visible_Lose()
    {
        END_LOSE.SetActive(true);
    }

    public void ReStart()
    {
        // Reloads this game's scene from a fixed bundle path, whereas Exit_YES takes the lesson
        // path from the loader.
        lib.AssetBundleLoader.Instance.loadScene("Game_04", "Lesson19/lesson19", true);
    }

    IEnumerator MyRestart()
    {
        // The load of build index 0 starts first, the mixer parameters are set while it runs, and
        // the coroutine ends once the load completes.
        AsyncOperation async = Application.LoadLevelAsync(0);
        audioMixer.SetFloat("SFXVolume", 0f);
        audioMixer.SetFloat("MusicVolume", -11f);
        audioMixer.SetFloat("MasterVolume", 0f);

        yield return async;
    }
  
}
