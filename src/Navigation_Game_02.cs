/*
 * Switches the Game_02 screens by activating and deactivating panel GameObjects, and calls other
 * singletons through their MyVars references. Start skips the intro and goes straight to the task.
 * Play then runs from Task to Panel_Menu to Video_Show for the chosen VidIndex, on to Game_Play,
 * then Pre_End, and finally the win or lose screen or back to the menu. The exit, info and sound
 * overlays each toggle open and closed, and lock the first three UIbtns while open. MyVars is set
 * in Update, so other scripts can reach this instance only after its first frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Navigation_Game_02: MonoBehaviour {


    public static Navigation_Game_02 MyVars;

    public GameObject Intro;
    public GameObject Task;
    public GameObject Panel_Menu;
    public GameObject Video_Show;
    public GameObject Game_Play;
    public GameObject PanelsTopBot;
    public GameObject IntroPlayer;
    public GameObject[] Button_Task;
    public GameObject Panels_;
    public GameObject Pre_End;
    public GameObject Light_;
    public GameObject WinEndScreen;
    public GameObject LoseEndScreen;

    public Sprite[] Button_Task_Sprites;
    public Sprite[] Button_UnTask_Sprites;

    public ColorBlock CbForDisable;

    public GameObject BubbleTak;
    public GameObject BubbleButton;

    public GameObject eXitPanel;
    public GameObject infoPanel;
    public GameObject SoundPanel;
    public Button[] UIbtns;


      void Start()
    {
        
        NavigationIntroToTask();
    }

    // Update is called once per frame
    void Update()
    {
        MyVars = this;
    }

    public void ShowExit()
    {
        // Toggles on the panel's hierarchy state, so a single button both opens and closes the
        // overlay.
        if (eXitPanel.activeInHierarchy == true)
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
        // Leaves the game by loading the "LessonMenu" scene through the asset bundle loader, using
        // the loader's own lesson bundle path.
        lib.AssetBundleLoader.Instance.loadScene("LessonMenu", lib.AssetBundleLoader.Instance.LessonBundlePath, true);
    }

    public void ShowInfo()
    {
        if (infoPanel.activeInHierarchy == true)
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
        if (SoundPanel.activeInHierarchy == true)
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
    /// <summary>
    /// Touches indices 0 to 2 only, so UIbtns needs at least three entries and any extra buttons
    /// stay untouched.
    /// </summary>
    public void DisableUI()
    {
        for (int k = 0; k < 3; k++)
        {
            UIbtns[k].interactable = false;
        }
    }
    public void EnableUI()
    {
        for (int k = 0; k < 3; k++)
        {
            UIbtns[k].interactable = true;
        }
    }


    /// <summary>
    /// Resets a run before reloading build index 1. It clears VidIndex, restores the three hearts
    /// and LifeCounter and resets the game logic. With VidIndex 0 the score reads "1/3".
    /// </summary>
    public void NavigationToStart()
    {
        game2.NewPathScript.MyVars.SetPathString();
        VideoManager_Task.MyVars.VidIndex = 0;
        BgSoundManager_02.MyVars.BgSound_Play();
        for (int k = 0; k < 3; k++)
        {
            Game02_GameLogic.MyVars.HeartManager[k].SetActive(true);
        }
        Game02_GameLogic.MyVars.LifeCounter = 0;
        Game02_GameLogic.MyVars.Reset_();
        Game02_GameLogic.MyVars.MyScore.text = (VideoManager_Task.MyVars.VidIndex+1).ToString()+ "/3";
        Intro.SetActive(true);
        PanelsTopBot.SetActive(false);
        Game_Play.SetActive(false);
        WinEndScreen.SetActive(false);
        LoseEndScreen.SetActive(false);
        UnityEngine.Application.LoadLevel(1);
    }



    public void NavigationIntroToTask()
    {
        Intro.SetActive(false);
        IntroPlayer.SetActive(false);
        // Stops the intro video through the player owned by NewPathScript, so it does not keep
        // playing behind the task screen.
        game2.NewPathScript.MyVars.UMP.GetComponent<UMP.UniversalMediaPlayer>().Stop();
        Task.SetActive(true);
        Panels_.SetActive(true);

        // Starts the entrance animation once Panels_ has been activated on the line above.
        Panels_.GetComponent<Animator>().Play("PanelsTopBotEntrance");

    }


    public void NavigationTaskToPanel()
    {
        Task.SetActive(false);
        Panel_Menu.SetActive(true);
    }

    /// <summary>
    /// Sets VidIndex before preparing the video, because the task video path is built from
    /// VidIndex.
    /// </summary>
    public void Navigation_Panel_To_Video(int k)
    {
        Panel_Menu.SetActive(false);
        Video_Show.SetActive(true);
        VideoManager_Task.MyVars.VidIndex = k;
        VideoTaskPrepare.MyVars.TaskVideoPrepare();
    }

    /// <summary>
    /// Allows only the current task button to be pressed and marks the previous one as done. For
    /// example, with VidIndex 2, buttons 0 and 1 are disabled, button 2 is enabled and button 1
    /// receives Button_Task_Sprites[1].
    /// </summary>
    public void Task_Button_Video_Manager()
    {
        for (int k= 0; k < 3; k++)
        {
            Button_Task[k].GetComponent<Button>().interactable = false;
        }

        Button_Task[VideoManager_Task.MyVars.VidIndex].GetComponent<Button>().interactable = true;
        if (VideoManager_Task.MyVars.VidIndex > 0)
        {
            Button_Task[VideoManager_Task.MyVars.VidIndex - 1].GetComponent<Image>().sprite = Button_Task_Sprites[VideoManager_Task.MyVars.VidIndex - 1];

            // ColorBlock is a struct, so the copy must be edited and then assigned back. A white
            // disabledColor shows the finished button's sprite without the usual faded tint.
            CbForDisable = Button_Task[VideoManager_Task.MyVars.VidIndex - 1].GetComponent<Button>().colors;
            CbForDisable.disabledColor = Color.white;
            Button_Task[VideoManager_Task.MyVars.VidIndex - 1].GetComponent<Button>().colors = CbForDisable;
        }
    }

    public void GoTo_Game_Play()
    {

        Video_Show.SetActive(false);
        Game_Play.SetActive(true);

        // Shows the witness before the suspects are assigned, matching the order used by
        // Pre_End_To_Game_Play.
        Suspect_Manager.MyVars.PrepareWitness();
        Suspect_Manager.MyVars.PrepareMainScene();


    }

    IEnumerator MainGame()
    {
        yield return new WaitForSeconds(1f);
       
    }

    public void PanelsPlayAndStay()
    {




    }
    public void Pre_End_To_Game_Play()
    {
        Pre_End.SetActive(false);
        // Prepares the witness and suspects for the current round before Game_Play becomes visible
        // again.
        Suspect_Manager.MyVars.PrepareWitness();
        Suspect_Manager.MyVars.PrepareMainScene();
        Game_Play.SetActive(true);
    }

    public void Game_Play_To_PreEnd()
    {
        Pre_End.SetActive(true);
        Game_Play.SetActive(false);
    }

    public void EndToTaskPanel()
    {
        Panel_Menu.SetActive(true);
        Game_Play.SetActive(false);
        Pre_End.SetActive(false);
    }


    public void PreEndToEnd()
    {
        Pre_End.SetActive(false);
        WinEndScreen.SetActive(true);
    }
    public void PreEndToEndLose()
    {   
        Game_Play.SetActive(false);
        Pre_End.SetActive(false);
        LoseEndScreen.SetActive(true);
    }


    public void WinScreenToStart()
    {
        WinEndScreen.SetActive(false);
    }

    public void ReStart()
    {
        // Reloads the "Game_02" scene from the fixed lesson bundle path rather than from the
        // loader's stored path.
        lib.AssetBundleLoader.Instance.loadScene("Game_02", "Lesson10/lesson10", true);
    }


    IEnumerator MyRestart()
    {
        yield return UnityEngine.Application.LoadLevelAsync("Game_02");
   

    }


}
