/*
 * Runs a four-task item game. Qindex picks the task (0 to 3) and Tindex the step within it.
 * ShortCounter holds the item number the player must click next, and Lindex counts lost hearts.
 * Start maps the per-task arrays into dictionaries keyed by task index, then starts StartSurvive,
 * which readies the UI and audio for the current step. A click calls CheckMe. A right item plays
 * that step's animation, advances Tindex and runs StartSurvive again; a wrong item costs a heart,
 * and three misses end the game. Closing the panel after the third step calls CloseXnextTask,
 * which moves to the next task or, after the fourth, shows the win screen.
 */
using Assets.JNMTouchControls.Scripts;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class Game_05_GameLogic : MonoBehaviour
{
    /// <summary>
    /// Other scripts reach this instance through this static. It is set in Update, so it stays null
    /// until the first frame has run.
    /// </summary>
    public static Game_05_GameLogic MyVars;
    /// <summary>
    /// While true, Game5_ItemClicked ignores clicks. StartSurvive sets it when the panel opens and
    /// Close_Task_panel clears it.
    /// </summary>
    public bool GamePanelPaused;
    public GameObject Ui_Score;
    public GameObject CameraControler;
    public GameObject PlayerControler;
    public GameObject PlayerControler_Vicky;

    /// <summary>
    /// Task index 0 to 3, in the order Start fills the dictionaries (coco, fire, shelter, fishing).
    /// A value of 4 only occurs after the last task is finished.
    /// </summary>
    public int Qindex = 0;
    /// <summary>
    /// Step within the task, 0 to 2 for the three options. A value of 3 means all three are done,
    /// and several methods switch behaviour on it.
    /// </summary>
    public int Tindex = 0;
    /// <summary>
    /// Hearts lost so far; reaching 3 ends the game and blocks CloseXnextTask.
    /// </summary>
    public int Lindex = 0;

    public GameObject[] Checked_Ticks;

    public GameObject[] CocoItems_3D;
    public GameObject[] FireItems_3D;
    public GameObject[] ShelterItems_3D;
    public GameObject[] FishingItems_3D;

    public bool[] CocoBool = new bool[3];
    public bool[] FireBool = new bool[3];
    public bool[] ShelterBool = new bool[3];
    public bool[] FishingBool = new bool[3];

    public GameObject[] CocoItems_3D_Animated;
    public GameObject[] FireItems_3D_Animated;
    public GameObject[] ShelterItems_3D_Animated;
    public GameObject[] FishingItems_3D_Animated;

    public GameObject[] CocoAfterAction_3D;
    public GameObject[] FireAfterAction_3D;
    public GameObject[] ShelterAfterAction_3D;
    public GameObject[] FishingAfterAction_3D;

    /// <summary>
    /// The item number that counts as correct. Win adds one after each right click, so items must
    /// be clicked in the order 0, 1, 2, and it is reset to 0 for each new task.
    /// </summary>
    public int ShortCounter = 0;

    public GameObject[] Hearts_UI;

    public GameObject[] Task_UI_Bottom;
    public GameObject[] Task_UI_Panel;
    public GameObject[] Task_3D;

    public GameObject[] Options_CocoTask;
    public GameObject[] Options_CocoText;
    public GameObject[] Options_CocoTask_Solved;

    public GameObject[] Options_FireTask;
    public GameObject[] Options_FireText;
    public GameObject[] Options_FireTask_Solved;

    public GameObject[] Options_ShelterTask;
    public GameObject[] Options_ShelterText;
    public GameObject[] Options_ShelterTask_Solved;

    public GameObject[] Options_FishTask;
    public GameObject[] Options_FishText;
    public GameObject[] Options_FishTask_Solved;
    public AudioClip[] TaskInfo;

    public AudioClip[] Audio_CocoTask;
    public AudioClip[] Audio_FireTask;
    public AudioClip[] Audio_ShelterTask;
    public AudioClip[] Audio_FishTask;

    public AudioClip CorrectSound;
    public AudioClip WrongSound;

    public AudioSource MyAudioSource;

    public UnityEngine.UI.Button[] MyTempButtons;



    /// <summary>
    /// Every dictionary is keyed by Qindex and holds one array per task, indexed by Tindex. Start
    /// fills them, so they are empty before Start runs.
    /// </summary>
    public Dictionary<int, GameObject[]> dictionary = new Dictionary<int, GameObject[]>();
    public Dictionary<int, GameObject[]> dictionary_Solved = new Dictionary<int, GameObject[]>();
    public Dictionary<int, GameObject[]> dictionary_Text = new Dictionary<int, GameObject[]>();
    public Dictionary<int, AudioClip[]> dictionary_Audio = new Dictionary<int, AudioClip[]>();
    public Dictionary<int, UnityEngine.UI.Button[]> dictionary_Button = new Dictionary<int, UnityEngine.UI.Button[]>();
    public Dictionary<int, bool[]> dictionary_Bool = new Dictionary<int, bool[]>();
    public Dictionary<int, GameObject[]> dictionary_3D = new Dictionary<int, GameObject[]>();
    public Dictionary<int, GameObject[]> dictionary_3D_After_Action = new Dictionary<int, GameObject[]>();
    public Dictionary<int, GameObject[]> dictionary_3D_Anim = new Dictionary<int, GameObject[]>();
    public Dictionary<int, float[]> dictionary_time = new Dictionary<int, float[]>();

    /// <summary>
    /// Seconds AnimationPlayer waits for each step's animation, indexed by Tindex. For example,
    /// coco step 2 waits 6.35 seconds.
    /// </summary>
    public float[] CocoAnimTime = new float[3] { 5.00f, 3, 6.35f };
    public float[] FireAnimTime = new float[3] { 4, 4, 10 };
    public float[] ShelterAnimTime = new float[3] { 4, 4, 4 };
    public float[] FishingAnimTime = new float[3] { 4, 4, 4 };

    public GameObject TouchControler;
    /// <summary>
    /// Makes the next StartSurvive play the task intro before the option clip. It is set for each
    /// new task and cleared once the intro has played or the panel is closed.
    /// </summary>
    public bool TaskBool = true;

    void Start()
    {
        dictionary_time[0] = CocoAnimTime;
        dictionary_time[1] = FireAnimTime;
        dictionary_time[2] = ShelterAnimTime;
        dictionary_time[3] = FishingAnimTime;

        dictionary_3D[0] = CocoItems_3D;
        dictionary_3D[1] = FireItems_3D;
        dictionary_3D[2] = ShelterItems_3D;
        dictionary_3D[3] = FishingItems_3D;

        dictionary_3D_Anim[0] = CocoItems_3D_Animated;
        dictionary_3D_Anim[1] = FireItems_3D_Animated;
        dictionary_3D_Anim[2] = ShelterItems_3D_Animated;
        dictionary_3D_Anim[3] = FishingItems_3D_Animated;

        dictionary_Bool[0] = CocoBool;
        dictionary_Bool[1] = FireBool;
        dictionary_Bool[2] = ShelterBool;
        dictionary_Bool[3] = FishingBool;

        dictionary[0] = Options_CocoTask;
        dictionary[1] = Options_FireTask;
        dictionary[2] = Options_ShelterTask;
        dictionary[3] = Options_FishTask;
        
        dictionary_Solved[0] = Options_CocoTask_Solved;
        dictionary_Solved[1] = Options_FireTask_Solved;
        dictionary_Solved[2] = Options_ShelterTask_Solved;
        dictionary_Solved[3] = Options_FishTask_Solved;

        dictionary_Text[0] = Options_CocoText;
        dictionary_Text[1] = Options_FireText;
        dictionary_Text[2] = Options_ShelterText;
        dictionary_Text[3] = Options_FishText;

        dictionary_Audio[0] = Audio_CocoTask;
        dictionary_Audio[1] = Audio_FireTask;
        dictionary_Audio[2] = Audio_ShelterTask;
        dictionary_Audio[3] = Audio_FishTask;

        // Reads the option dictionary, so it has to come after those assignments, or the key
        // lookup throws.
        print(dictionary[Qindex][Tindex].name);
        dictionary_3D_After_Action[0] = CocoAfterAction_3D;
        dictionary_3D_After_Action[1] = FireAfterAction_3D;
        dictionary_3D_After_Action[2] = ShelterAfterAction_3D;
        dictionary_3D_After_Action[3] = FishingAfterAction_3D;
        PrepareSurvive();
    }

    public void PrepareSurvive()
    {
        StartCoroutine("StartSurvive");
    }

    IEnumerator StartSurvive()
    {
        // Shows the task number counting from 1, so Qindex 2 displays "3/4".
        Ui_Score.GetComponent<Text>().text = (Qindex + 1).ToString() + "/4";
        GamePanelPaused = true;
        PlayerControlerEnabled();
        // Disables all three options of the task, then enables only the current step's option.
        Disable_Task_Options();
        Enable_Task_Options();
        DisableAllBottom();
        Task_UI_Bottom[Qindex].GetComponent<Button>().interactable = true;
        // Hides the first three task scenes, then shows the current one.
        for (int i = 0; i < 3; i++)
        {
            Task_3D[i].SetActive(false);
        }
        Task_3D[Qindex].SetActive(true);
        yield return new WaitForSeconds(0.1f);
        print("In game" + Qindex);
        Task_UI_Panel[Qindex].SetActive(true);
        // The touch stick is switched off while the panel is open; Close_Task_panel turns it back
        // on.
        TouchControler.SetActive(false);
        TouchControler.GetComponentInChildren<StickPlayerController>(true).enabled = false;

        if (TaskBool)
        {
            PlayAtaskSound();
            // Waits for the whole intro clip plus one second before the option clip. A 4-second
            // intro gives a 5-second wait.
            yield return new WaitForSeconds(MyAudioSource.clip.length+1f);
            PlayAnOptionTaskAudioClip();
            TaskBool = false;
        }
        else
        {
            yield return new WaitForSeconds(0.5f);
            PlayAnOptionTaskAudioClip();
        }

    }

    public void CloseXnextTask()
    {
        // Does nothing once all three hearts are lost, so a lost game can't move on to another
        // task.
        if (Lindex != 3)
        {
            // Ticks the finished task before Qindex moves past it.
            Checked_Ticks[Qindex].SetActive(true);
            Qindex++;
            // Reaching 4 means every task is done. Player and camera are frozen for the active
            // mode and the win screen opens instead of another round.
            if (Qindex != 4)
            {
                Tindex = 0;
                ShortCounter = 0;
                TaskBool = true;
                StartCoroutine("StartSurvive");
            }
            else
            {
                if (Game_05_Navigation.MyVars.mode == 0)
                {
                    PlayerControler.SetActive(false);
                    CameraControler.SetActive(false);
                }
                else if (Game_05_Navigation.MyVars.mode == 1)
                {
                    PlayerControler_Vicky.SetActive(false);
                    CameraControler.SetActive(false);
                }
                TouchControler.SetActive(false);
                Game_05_Navigation.MyVars.End_Visible_win();
            }
        }
    }

    public void CheckMe(int ShortCount)
    {
        print("is here" + ShortCount + "short counter" + ShortCounter);

        // A right click matches the running counter. With ShortCounter at 0, item "_0" wins and
        // item "_1" loses.
        if (ShortCount == ShortCounter)
        {
            // Win raises ShortCounter before the animation starts, so the next expected number is
            // ready for the next step.
            Win();
            PlayAnAnimation();
            SoundManager_Game_05.MyVars.PlayTheCorrectSound();
        }
        else
        {
            // Only the clicked wrong item loses its collider. The lookup uses ShortCount, so the
            // item's number must be a valid index into the current task's item array.
            dictionary_3D[Qindex][ShortCount].GetComponent<Collider>().enabled = false;
            Lose();
            MyAudioSource.clip = WrongSound;
            MyAudioSource.Play();
        }

    }

    public void Lose()
    {
        SoundManager_Game_05.MyVars.PlayTheWrongSound();
        // Hearts disappear in order 0, 1, 2. The third miss pushes Lindex to 3 and calls LoseEnd.
        Hearts_UI[Lindex].SetActive(false);
        Lindex++;
        if (Lindex == 3)
        {
            LoseEnd();
        }
    }

    public void LoseEnd()
    {
        // GameObject.Find only returns active objects, so the touch control must still be active
        // here.
        GameObject.Find("TouchControl").SetActive(false);
        print("EndOfGame");
        Game_05_Navigation.MyVars.Castle_To_Lose();
    }

    public void Win()
    {
        GameObject.Find("TouchControl").SetActive(false);
        Task_UI_Bottom[Qindex].GetComponent<Button>().interactable = false;
        // Shows the solved marker for the step that was just answered.
        dictionary_Solved[Qindex][Tindex].SetActive(true);
        ShortCounter++;
    }

    public void PlayAnAnimation()
    {
        StartCoroutine("AnimationPlayer");
    }
    /// <summary>
    /// Gives movement back to whichever player (mode 0 or mode 1) is in use, together with the
    /// camera. StartSurvive calls it for every new step.
    /// </summary>
    public void PlayerControlerEnabled()
    {
        TouchControler.GetComponentInChildren<StickPlayerController>(true).enabled = true;

        if (Game_05_Navigation.MyVars.mode == 0)
        {
            PlayerControler.SetActive(true);
            CameraControler.SetActive(true);
        }
        else if (Game_05_Navigation.MyVars.mode == 1)
        {
            PlayerControler_Vicky.SetActive(true);
            CameraControler.SetActive(true);
        }
    }
    /// <summary>
    /// Freezes player, camera and touch input, and swaps the static item for its animated version.
    /// It waits the step's time, then swaps in the after-action object, advances the step and
    /// reopens the panel through StartSurvive.
    /// </summary>
    IEnumerator AnimationPlayer()
    {
        if (Game_05_Navigation.MyVars.mode == 0)
        {
            PlayerControler.SetActive(false);
            CameraControler.SetActive(false);
        }
        else if (Game_05_Navigation.MyVars.mode == 1)
        {
            PlayerControler_Vicky.SetActive(false);
            CameraControler.SetActive(false);
        }
        TouchControler.SetActive(false);
        dictionary_3D[Qindex][Tindex].SetActive(false);
        dictionary_3D_Anim[Qindex][Tindex].SetActive(true);
        print("waiting for time " + dictionary_time[Qindex][Tindex]);
        yield return new WaitForSeconds(dictionary_time[Qindex][Tindex]);
        dictionary_3D_Anim[Qindex][Tindex].SetActive(false);
        dictionary_3D_After_Action[Qindex][Tindex].SetActive(true);
        ContinueNextOption();
        StartCoroutine("StartSurvive");
    }

    public void ContinueNextOption()
    {
        // Moves the step 0 to 1 to 2 to 3. Step 3 means all three options are done and leaves the
        // task to be closed through the panel. A call at step 3 wraps back to 0, clears the
        // counter and refreshes the score text.
        if (Tindex != 3)
        {
            Tindex++;
        }
        else if (Tindex == 3)
        {
            Tindex = 0;
            ShortCounter = 0;
            Ui_Score.GetComponent<Text>().text = (Qindex+1).ToString() + "/4";
        }
    }

    public void StopAudioSource()
    {
        MyAudioSource.Stop();
    }

    /// <summary>
    /// Both modes do the same thing here. For any other mode value the touch control is left off.
    /// </summary>
    public void Close_Task_panel()
    {
        if (Game_05_Navigation.MyVars.mode == 0)
        {
            TouchControler.SetActive(true);
            TouchControler.GetComponentInChildren<StickPlayerController>().enabled = true;
        }
        else if (Game_05_Navigation.MyVars.mode == 1)
        {
            TouchControler.SetActive(true);
            TouchControler.GetComponentInChildren<StickPlayerController>().enabled = true;
        }

        TaskBool = false;
        GamePanelPaused = false;
        // Stops every coroutine on this object, including a StartSurvive still waiting on audio,
        // then cuts the current clip.
        StopAllCoroutines();
        StopAudioSource();
        // Step 3 means the task's three options are done, so closing the panel moves on to the
        // next task.
        if (Tindex == 3)
        {
            CloseXnextTask();
        }
    }

    public void Open_Task_panel()
    {
        if (Game_05_Navigation.MyVars.mode == 0)
        {
            TouchControler.SetActive(false);
            TouchControler.GetComponentInChildren<StickPlayerController>(true).enabled = false;
        }
        else if (Game_05_Navigation.MyVars.mode == 1)
        {
            TouchControler.SetActive(false);
            TouchControler.GetComponentInChildren<StickPlayerController>(true).enabled = false;
        }

    }

    public void DisableAllBottom()
    {
        // Assumes exactly four bottom task buttons, one per task.
        for (int i = 0; i < 4; i++)
        {
            Task_UI_Bottom[i].GetComponent<Button>().interactable = false;
        }
    }
    public void Disable_Task_Options()
    {
        for (int i = 0; i < 3; i++)
        {
            dictionary_Text[Qindex][i].GetComponent<Button>().interactable = false;
            dictionary[Qindex][i].GetComponent<Button>().interactable = false;
        }
    }

    public void Enable_Task_Options()
    {
        print("Tindex" + Tindex);
        // Step 3 has no fourth option, so the last option (index 2) stays enabled.
        if (Tindex == 3)
        {
            dictionary_Text[Qindex][Tindex - 1].GetComponent<Button>().interactable = true;
            dictionary[Qindex][Tindex - 1].GetComponent<Button>().interactable = true;
        }
        else
        {
            dictionary_Text[Qindex][Tindex].GetComponent<Button>().interactable = true;
            dictionary[Qindex][Tindex].GetComponent<Button>().interactable = true;
        }
    }

    public void PlayAnOptionTaskAudioClip()
    {
        
        // Past the last option, step 3 plays CorrectSound instead of an option clip.
        if (Tindex != 3)
        {
            MyAudioSource.Stop();
            MyAudioSource.clip = dictionary_Audio[Qindex][Tindex];
            MyAudioSource.Play();
        }
        else if (Tindex == 3)
        {
            MyAudioSource.Stop();
            MyAudioSource.clip = CorrectSound;
            MyAudioSource.Play();
        }
    }

    public void PlayAtaskSound()
    {
        MyAudioSource.Stop();
        // StartSurvive reads this clip's length right after the call, so TaskInfo needs one clip
        // per task.
        MyAudioSource.clip = TaskInfo[Qindex];
        MyAudioSource.Play();
    }

    void Update()
    {
        // Reassigned every frame rather than once, so the static only becomes valid after the
        // first Update.
        MyVars = this;
    }
}
