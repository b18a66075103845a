/*
 * Drives the screens of one game: each public method hides one group of UI objects and shows the
 * next, going from intro to task to echo and then to a win or lose panel. Two methods leave the
 * game by loading another scene through lib.AssetBundleLoader. Start skips the intro at once, and
 * the static MyVars lets other scripts reach this instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UMP;
using UnityEngine.Audio;


public class Game_06_Navigation : MonoBehaviour
{
    public static Game_06_Navigation MyVars;

    public int Scoraki;

    public bool GameState;
    public bool GameEnded;

    public GameObject UMP_Intro;
    public GameObject Main_Echo;

    public GameObject START_Intro;
    public GameObject START_Task;
    public GameObject Ui_btns;


    public GameObject END_WIN;
    public GameObject END_LOSE;


    public AudioMixer audioMixer;

    void Start()
    {

     Intro_To_Task();
    }
    /// <summary>
    /// MyVars is set on every frame rather than in Awake, so it stays null until this object's
    /// first Update has run.
    /// </summary>
    private void Update()
    {
        MyVars = this;
    }



    public void Exit_YES()
    {
        lib.AssetBundleLoader.Instance.loadScene("LessonMenu", lib.AssetBundleLoader.Instance.LessonBundlePath, true);

    }

    public void Intro_To_Task()
    {
        // Stops the intro player's playback before its panel is hidden.
        UMP_Intro.transform.GetComponent<UniversalMediaPlayer>().Stop();
        START_Intro.SetActive(false);
        START_Task.SetActive(true);
        Ui_btns.SetActive(true);
    }

    public void Task_To_Echo()
    {
        START_Task.SetActive(false);
        Main_Echo.SetActive(true);
    }

    public void Echo_To_Lose()
    {
        Main_Echo.SetActive(false);
        END_LOSE.SetActive(true);
    }




    public void End_Visible_win()
    {
        Main_Echo.SetActive(false);
        END_WIN.SetActive(true);
    }

    /// <summary>
    /// Unlike Echo_To_Lose, this shows the lose panel without hiding Main_Echo.
    /// </summary>
    public void End_Visible_Lose()
    {
        END_LOSE.SetActive(true);
    }
    public void ReStart() {

        lib.AssetBundleLoader.Instance.loadScene("Game_06", "Lesson34/lesson34", true);
    }
    IEnumerator MyRestart()
    {
        AsyncOperation operation = Application.LoadLevelAsync(0);
        audioMixer.SetFloat("MasterVolume", 0);
        audioMixer.SetFloat("MusicVolume", -13);
        audioMixer.SetFloat("SFXVolume", 0);
        yield return operation;
    }
}
