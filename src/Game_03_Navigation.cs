/*
 * Switches the game's top-level panels. Start skips straight from the intro to the task view, and
 * later calls move on to the doctor view and then to the win or lose screen. Three toggles open
 * and close the exit, info and sound panels, and exit and restart load scenes through
 * AssetBundleLoader.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using lib;

public class Game_03_Navigation : MonoBehaviour
{
    /// <summary>
    /// Assigned in Update, so other scripts can reach it only after this component has run a frame.
    /// </summary>
    public static Game_03_Navigation MyVars;

    public GameObject UMP_Intro;
    public GameObject MAIN_Doctor;
    public GameObject END_NAV;

    public GameObject START_Intro, START_Task, END_WIN, END_LOSE;
   
    public GameObject eXitPanel;
    public GameObject infoPanel;
    public GameObject SoundPanel;
    public GameObject Close_btn, Settings_btn, Info_btn;
    // Start is called before the first frame update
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
    /// Toggles by activeInHierarchy, so a panel under an inactive parent reads as hidden and gets
    /// set active.
    /// </summary>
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
        AssetBundleLoader.Instance.loadScene("LessonMenu", AssetBundleLoader.Instance.LessonBundlePath, true);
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
    /// Also shows the corner buttons and stops the intro media player.
    /// </summary>
    public void Intro_To_Task()
    {
        START_Intro.SetActive(false);
        START_Task.SetActive(true);
        Close_btn.SetActive(true);
        Settings_btn.SetActive(true);
        Info_btn.SetActive(true);
        UMP_Intro.GetComponent<UMP.UniversalMediaPlayer>().Stop();
    }
    public void Task_To_Doctor()
    {
        START_Task.SetActive(false);
        MAIN_Doctor.SetActive(true);
    }
    public void Doctor_To_Lose()
    {
        MAIN_Doctor.SetActive(false);
        END_LOSE.SetActive(true);
    }
    public void End_Visible_win()
    {
        MAIN_Doctor.SetActive(false);
        END_WIN.SetActive(true);
    }
    public void End_Visible_Lose()
    {
        END_LOSE.SetActive(true);
    }
    /// <summary>
    /// Reloads this game from a fixed bundle path, whereas Exit_YES uses the loader's
    /// LessonBundlePath.
    /// </summary>
    public void ReStart()
    {
        AssetBundleLoader.Instance.loadScene("Game_03", "Lesson15/lesson15",true);
    }
 
    IEnumerator MyRestart()
    {
        yield return Application.LoadLevelAsync("Game_03");
    }

}
