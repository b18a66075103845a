/*
 * Runs the six-round quiz. Each round fills three answer buttons from RandomSceneManager's
 * shuffled answer table. A pressed button is checked against the stored correct answer, and the
 * buttons, the screen frame and the hearts are recolored to show the result. A correct pick marks
 * CorrectCheck for the round and plays the happy video. A wrong pick costs a life, disables that
 * button and plays the sad video, and the third wrong pick schedules the lose screen one second
 * later. OnNextBtnPressed advances MyIndexing and either returns to the wall panel through
 * ResetOle or, after the sixth round, shows the win screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
namespace game4 
{
public class GameLogic : MonoBehaviour
{
/// <summary>
/// Shared instance assigned in Update, so it stays null until this component's first Update has
/// run.
/// </summary>
public static GameLogic MyVars;
public bool First_Enter_Full;
    public int MyIndexing;
    public bool FirstEnter;
    public bool AnimationWallPanel;
    /// <summary>
    /// One flag per round, indexed by MyIndexing from 0 to 5; only Win sets an entry to true.
    /// </summary>
    public bool[] CorrectCheck=new bool[6];
    public Button Replay;

    public Sprite NormalScreenMDL; 
    public Sprite NormalSprite; 
    public Sprite RedSprite; 
    public Sprite GreenSprite;
    public Sprite RedScreenMDL; 
    public Sprite GreenScreenMDL; 
    public GameObject ScreenMDL;
    public GameObject[] Buttons; 
    public GameObject[] abc;
    public GameObject[] HeartManager;
    /// <summary>
    /// Per-button flag that becomes true once that button was a wrong pick; EnableBtns keeps
    /// flagged buttons non-interactable, and ResetOle clears all three.
    /// </summary>
    public bool[] MyButtonEnables;

    public Text MyScore;

    /// <summary>
    /// Must already hold at least three entries, because AsignTextValues writes to indexes 0 to 2
    /// instead of adding.
    /// </summary>
    public List<string> Temp_Answers_00 = new List<string>();
    public List<int> MyWrongBtns = new List<int>();

    void Start()
    {  
    }


    void Update()
    {
        MyVars = this;
    }

    /// <summary>
    /// Counts wrong picks across the whole game and is not reset between rounds, so the three
    /// hearts cover all six rounds.
    /// </summary>
    public int LifeCounter;
    
    public void AsignTextValues ()
    {
       // Shows the round 1-based, e.g. MyIndexing 2 gives "3/6".
       MyScore.text=(MyIndexing+1) + "/6";
       // Reshuffles MyRandomArray before it is read, so each call gives a new order of the three
       // answers.
       RandomSceneManager.MyVar.Generate();
       for (int i = 0; i<3; i++)
       {
           // MyRandomArray holds a permutation of 0..2; with [2,0,1], button 0 shows the round's
           // third answer, button 1 its first (the correct one) and button 2 its second.
           Buttons[i].GetComponentInChildren<Text>().text=RandomSceneManager.MyVar.TableOfAnswers[MyIndexing].ElementAt(RandomSceneManager.MyVar.MyRandomArray[i]);
           Temp_Answers_00[i]=RandomSceneManager.MyVar.TableOfAnswers[MyIndexing].ElementAt(RandomSceneManager.MyVar.MyRandomArray[i]);
       }
       print("values to text asigned");
    }
    
    
    public void ResetOle ()
    {
        // Hides the three video manager objects that Wall_Panel_btn_goto_main and
        // Back_To_Wall_Panel switch on.
        for (int i = 0; i < 3; i++)
        {
         Main_Manager.MyVars.VideoManagerScripts[i].SetActive(false);   
        }
        Video_Manager_Half.MyVars.VidIsHappy=false;
        ScreenMDL.GetComponent<Image>().sprite=NormalScreenMDL;  
        // Restores all three answer buttons for a new round: interactable, unflagged, normal
        // sprite and the default letter color.
        for (int i = 0; i<3;i++)
       {
           Buttons[i].GetComponentInChildren<Button>().interactable=true;
           MyButtonEnables[i]=false;
           Buttons[i].GetComponentInChildren<Image>().sprite=NormalSprite;
           abc[i].GetComponent<Text>().color=new Color32(209,216,2,255);
       }
    }

    public void ButtonFunction(int current)
    {
        // Locks every answer at once so no second pick is possible while the reaction video runs;
        // EnableBtns later reopens only the unflagged ones.
        DisableBtns();
        // Compares the button's displayed text with the correct answer string, so any answer
        // carrying the same text counts as correct.
        if (Buttons[current].GetComponentInChildren<Text>().text==RandomSceneManager.MyVar.MyCorrectArray[MyIndexing])
            {
               Win(current); 
            }
        else
            {
                Lose(current);
            }
        
    }

    public void GreenTheCorrect (int current)
    {
        Buttons[current].GetComponentInChildren<Image>().sprite=GreenSprite;
        abc[current].GetComponent<Text>().color=new Color32(28,154,215,255);
    }

    public void Win (int current)
    {
       GreenTheCorrect(current); 
       // Records the result under the current round before OnNextBtnPressed advances MyIndexing.
       CorrectCheck[MyIndexing]=true;
       ScreenMDL.GetComponent<Image>().sprite=GreenScreenMDL;
       // Replay and min/max stay locked while the happy reaction plays; EnableBtns unlocks them.
       Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable=false;
       Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable=false;
       Video_Manager_Half.MyVars.PLayHappy();
    }
    
    public void DisableWrongButton (int current)
    {
       MyButtonEnables[current]=true;
    }

    public void RedTheWrong (int current)
    {
       Buttons[current].GetComponentInChildren<Image>().sprite=RedSprite;
       abc[current].GetComponent<Text>().color=Color.red;
    }

    public void ResetAbcColors ()
    {
        for (int i = 0; i < 3; i++)
        {
            abc[i].GetComponent<Text>().color=new Color32(209,216,2,255); 
        }    
    }
    
    public void EnableBtns ()
    {
        print("ReEnabled button");
        Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable=true;
        Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable=true;
        for (int i = 0; i<3;i++)
       {
            if (MyButtonEnables[i]==false)
            {
                Buttons[i].GetComponentInChildren<Button>().interactable=true;
            }
            else
            {
                Buttons[i].GetComponentInChildren<Button>().interactable=false;
            }
            
       }
    }

    public void DisableBtns ()
    {
        for (int i = 0; i<3;i++)
       {
            Buttons[i].GetComponentInChildren<Button>().interactable=false; 
       }
    }

    public void Lose (int current)
    {
        LifeCounter++;
        // First and second wrong picks hide heart 0 or 1, flag the button and play the sad video
        // without ending the game.
        if (LifeCounter<3)
        {
            MyWrongBtns.Add(current);
            RedTheWrong(current);
            LoseALife(LifeCounter-1);
            ScreenMDL.GetComponent<Image>().sprite=RedScreenMDL;
            DisableWrongButton(current);
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable=false;
            Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable=false;
            Video_Manager_Half.MyVars.PlaySad();
        }
        else if (LifeCounter==3)
        {
            // Third wrong pick hides heart 2 and leads to the lose screen instead of the sad
            // video; a later call matches neither branch.
            LoseALife(LifeCounter-1);
            RedTheWrong(current);
            DisableWrongButton(current);
            ScreenMDL.GetComponent<Image>().sprite=RedScreenMDL;
            GoToLoseFinal();    
        }
        
    }

    public void GoToLoseFinal ()
    {
        print("game over");
        // Started by name, so the coroutine must keep the name TakeSomeTime.
        StartCoroutine("TakeSomeTime");
    }

    IEnumerator TakeSomeTime() 
    {
        // The one-second pause keeps the red feedback visible before the lose screen replaces the
        // main views.
        yield return new WaitForSeconds(1.0f);
        Navigation.MyVars.End_Visible_Lose();
    }

    public void LoseALife(int L) 
    { 
      // L is zero-based: LifeCounter values 1, 2 and 3 hide hearts 0, 1 and 2.
      HeartManager[L].SetActive(false);   
    }

    public void OnNextBtnPressed ()
    {
       // Incremented before the check, so after round index 5 the value reaches 6 and the win
       // screen shows; ResetOle runs only when rounds remain.
       MyIndexing=MyIndexing+1;
       if (MyIndexing!=6)
       {
        // Locks replay and min/max while the game returns to the wall panel for the next pick.
        Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable=false;  
        Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable=false;
        Navigation.MyVars.Back_To_Wall_Panel(); 
        ResetOle();
       }
       else
       {
          Navigation.MyVars.End_Visible_win();
       }
    }

}
}
