/*
 * Runs a four-suspect guessing round. A suspect is judged by the number after the first underscore
 * in its child image's sprite name, and 0 means correct. A correct pick marks its slot blue, plays
 * success sounds and, after one second, resets the board, flips ModeBoy and moves to the pre-end
 * screen. A wrong pick marks the slot red and costs a heart. The remaining buttons then come back,
 * except on the third miss, which leads to the losing end. ContinueBTN advances the solved
 * counter, and it advances the video index only on every second win.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI; 

public class Game02_GameLogic : MonoBehaviour
{
    public static Game02_GameLogic MyVars;
    public ColorBlock CbForDisable;
    public ColorBlock CbForDefault;


    /// <summary>
    /// Split pieces of the pressed suspect's child sprite name; element 1 must parse as an integer
    /// or int.Parse throws.
    /// </summary>
    public string[] MyBtnCheckName;
    /// <summary>
    /// Split pieces of the suspect object's own name; element 1 is the slot index 0–3 passed to Win
    /// or Lose.
    /// </summary>
    public string[] MyPressedBtn;

    public GameObject[] MyColorSlot;
    public Sprite BlueWin;
    public Sprite RedLose;
    public Sprite WhiteNormal;

    /// <summary>
    /// Flipped by ChangeMode on each win; ContinueBTN advances the video index only when it is
    /// true.
    /// </summary>
    public bool ModeBoy = true;


    /// <summary>
    /// True marks a suspect already picked wrongly, which Enable_btns keeps non-interactable until
    /// Reset_ clears it.
    /// </summary>
    public bool[] MyButtonEnables;

    public GameObject[] HeartManager;

    public List<int> MyWrongBtns = new List<int>();

    public Text MyScore;

    /// <summary>
    /// Wrong picks so far; each miss hides heart LifeCounter - 1, so hearts go in order 0, 1, 2.
    /// </summary>
    public int LifeCounter;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        MyVars = this;
    }

    public void DisableWrongButton(int current)
    {
        
        MyButtonEnables[current] = true;

        
    }
    
    public void MySuspectBtnPressed(int k)
    {
        Audio_Witness.MyVars.StopNarrative();
        // Stopping narration first keeps the witness clip from running under the result sounds and
        // cancels its pending button re-enable.
        MyBtnCheckName = Suspect_Manager.MyVars.CrimeSceneSuscpect[k].GetComponentInChildren<Image>().sprite.name.Split('_');
        MyPressedBtn = Suspect_Manager.MyVars.CrimeSceneSuscpect[k].name.Split('_');
        // All four suspects and the narration button are locked while the result is shown; a wrong
        // pick unlocks them again in WrongDelay.
        Disable_btn();

        if (int.Parse(MyBtnCheckName[1]) == 0)
        {

            // Example: an object named X_2 whose child sprite name has 0 after its first
            // underscore calls Win(2).
            Win(int.Parse(MyPressedBtn[1]));
        }
        else
        {

            Lose(int.Parse(MyPressedBtn[1]));
        }
    }

    public void Win(int k)
    {
        CbForDisable = Suspect_Manager.MyVars.CrimeSceneSuscpect[k].GetComponentInChildren<Button>().colors;
        // ColorBlock is a struct, so this keeps an unmodified copy for Reset_ before disabledColor
        // is changed to white on the locked correct button.
        CbForDefault = CbForDisable;
        MyColorSlot[k].GetComponent<Image>().sprite = BlueWin;

        Game_02_SoundManager.MyVars.PlayTheCorrectSound();
        Game_02_TechSound.MyVars.GoodJobSound();

        CbForDisable.disabledColor = Color.white;
        Suspect_Manager.MyVars.CrimeSceneSuscpect[k].GetComponentInChildren<Button>().colors = CbForDisable;

        StartCoroutine("CorrectDelay");
     
    }

    IEnumerator CorrectDelay()
    {
        yield return new WaitForSeconds(1f);
        // Reset_ runs before ChangeMode and navigation, so the board is clean when the next screen
        // appears.
        Reset_();
        ChangeMode();

        Navigation_Game_02.MyVars.Game_Play_To_PreEnd();


    }

    public void ChangeMode()
    {
        if (ModeBoy)
        {
            ModeBoy = false;
        }
        else
        {
            ModeBoy = true;
        }
    }

    public void LoseALife(int L)
    {
        HeartManager[L].SetActive(false); //this doesnt seem like the best solution but it works
    }

    public void Lose(int k)
    {
       // Incremented before WrongDelay checks it, so the first miss sees 1 and hides heart 0.
       LifeCounter++;
        MyColorSlot[k].GetComponent<Image>().sprite = RedLose;

        StartCoroutine("WrongDelay", k);
    }

    IEnumerator WrongDelay(int k)
    {
        // On misses one and two, the wrong button is recorded and kept locked. The other buttons
        // return after 1.5 s.
        if(LifeCounter < 3)
        {
            MyWrongBtns.Add(k); //Added for BUbble
            DisableWrongButton(k);
            LoseALife(LifeCounter - 1);
            print("PlayA SOUND");
            Game_02_SoundManager.MyVars.PlayTheWrongSound();
            Game_02_TechSound.MyVars.TryAgainSound();
            yield return new WaitForSeconds(1.5f);
            Enable_btns();
        }
        else if(LifeCounter == 3)
        {
            print("PlayA SOUND");
            LoseALife(LifeCounter - 1);
            yield return new WaitForSeconds(1f);
            Navigation_Game_02.MyVars.PreEndToEndLose();
        }
    }

    public void Disable_btn()
    {
       // The loop bound assumes exactly four entries in CrimeSceneSuscpect.
       for(int k = 0; k < 4; k++)
        {
            Suspect_Manager.MyVars.CrimeSceneSuscpect[k].GetComponent<Button>().interactable = false;
        }
        Audio_Witness.MyVars.NarrativeBtnsClosed();
    }


    /// <summary>
    /// Only suspects whose MyButtonEnables entry is false become clickable again.
    /// </summary>
    public void Enable_btns()
    {
        Audio_Witness.MyVars.NarrativeBtnsOpened();
        for (int k = 0; k < 4; k++)
        {
            if (MyButtonEnables[k] == false)
            {
                Suspect_Manager.MyVars.CrimeSceneSuscpect[k].GetComponent<Button>().interactable = true;
            }
            else
            {
                Suspect_Manager.MyVars.CrimeSceneSuscpect[k].GetComponent<Button>().interactable = false;
            }

        }
    }

    public void Reset_()
    {
        for (int k = 0; k < 4; k++)
        {
            MyColorSlot[k].GetComponent<Image>().sprite = WhiteNormal;
            Suspect_Manager.MyVars.CrimeSceneSuscpect[k].GetComponent<Button>().interactable = true;
            MyButtonEnables[k] = false;
            Suspect_Manager.MyVars.CrimeSceneSuscpect[k].GetComponentInChildren<Button>().colors = CbForDefault;

        }
    }



    ////////////////-----CONTINUE BTN CASES-----/////////////////


    public void NextToCrime()
    {
    }


    public void ContinueBTN()
    {
        print("VideoManager_Task.MyVars.VidIndex: " + VideoManager_Task.MyVars.VidIndex);


        // CoverBtn stays shown until Audio_Witness hides it when the next narration clip finishes.
        Audio_Witness.MyVars.CoverBtn.SetActive(true);


        // Solved_Counter selects the next narration clip in Audio_Witness.
        Suspect_Manager.MyVars.Solved_Counter++;


        // Once VidIndex reaches 3, only the solved counter above changes.
        if (VideoManager_Task.MyVars.VidIndex < 3)
        {

            // ModeBoy false means one win since the index last moved, so the same video index is
            // played again.
            if (ModeBoy == false)
            {

                print("ModeBoy:+ara prepei na mpei edo " + ModeBoy);
                Navigation_Game_02.MyVars.Pre_End_To_Game_Play();
            }
            else
            {
                VideoManager_Task.MyVars.VidIndex++;

                print("ModeBoy: anevasma vid index " + VideoManager_Task.MyVars.VidIndex);

                // Example: VidIndex 2 becomes 3 and leads to the end screen; VidIndex 0 becomes 1
                // and the score shows "2/3".
                if (VideoManager_Task.MyVars.VidIndex == 3)
                {
                    Navigation_Game_02.MyVars.PreEndToEnd();
                }
                else
                {
                    MyScore.text = (VideoManager_Task.MyVars.VidIndex + 1).ToString() + "/3";

                    Navigation_Game_02.MyVars.EndToTaskPanel();


                }
            }
        }








    }







}
