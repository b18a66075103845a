/*
 * Runs a six-question quiz round. AsignTextValues fills three answer buttons from
 * RandomSceneManager in shuffled order. ButtonFunction compares the pressed button's text with the
 * correct answer and hands off to Win or Lose. OnNextBtnPressed advances MyIndexing and resets the
 * view through ResetOle, or ends on the win screen after the sixth question. Main_Manager and
 * Navigation reach this instance through the static MyVars, which Update sets, so it is only
 * available after the first frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using System.Linq;




public class GameLogic : MonoBehaviour
{

    public static GameLogic MyVars;

    public bool First_Enter_Full;
    /// <summary>
    /// Current question index from 0 to 5. It reaches 6 only inside OnNextBtnPressed, which then
    /// shows the win screen instead of another question.
    /// </summary>
    public int MyIndexing;
    public bool[] CorrectCheck = new bool[6];

    public bool FirstEnter;

    public List<string> Temp_Answers_00 = new List<string>();
    public bool AnimationWallPanel = false;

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
    /// One flag per answer button. True marks a button answered wrong in the current question,
    /// which EnableBtns keeps locked. ResetOle clears all three.
    /// </summary>
    public bool[] MyButtonEnables;

    public Text MyScore;
    /// <summary>
    /// Counts wrong answers over the whole round. ResetOle and OnNextBtnPressed leave it untouched,
    /// so mistakes carry over between questions.
    /// </summary>
    public int LifeCounter;
    public List<int> MyWrongBtns = new List<int>();



    // Start is called before the first frame update
    void Start()
    {
   


    }

    // Update is called once per frame
    void Update()
    {
        MyVars = this;
    }

    public void AsignTextValues()
    {
        // One-based counter: MyIndexing 0 shows "1/6".
        MyScore.text = (MyIndexing + 1) + "/6";
        // Reshuffles MyRandomArray into a new order of 0, 1, 2, so the correct entry 0 lands on a
        // different button. Example: the order {2, 0, 1} puts entry 2 on button 0 and the correct
        // entry 0 on button 1.
        RandomSceneManager.MyVar.Generate();
        for (int i = 0; i < 3; i++)
        {
            Buttons[i].gameObject.GetComponentInChildren<Text>().text = RandomSceneManager.MyVar.TableOfAnswers[MyIndexing].ElementAt(RandomSceneManager.MyVar.MyRandomArray[i]);
            // This assigns through the indexer, so Temp_Answers_00 must already hold at least
            // three entries or it throws.
            Temp_Answers_00[i] = RandomSceneManager.MyVar.TableOfAnswers[MyIndexing].ElementAt(RandomSceneManager.MyVar.MyRandomArray[i]);
        }
        print("values to text asigned");
    }

    public void ResetOle()
    {
        for (int i = 0; i < 3; i++)
        {
            Main_Manager.MyVars.VideoManagerScripts[i].SetActive(false);
        }
        Video_Manager_Half.MyVars.VidIsHappy = false;
        ScreenMDL.GetComponent<Image>().sprite = NormalScreenMDL;
            for (int i = 0; i < 3; i++)
        {

            Buttons[i].GetComponentInChildren<Button>().interactable = true;
            MyButtonEnables[i] = false;
           Buttons[i].GetComponentInChildren<Image>().sprite = NormalSprite;
           abc[i].gameObject.GetComponent<Text>().color = new Color32(209, 216, 2, 255);
        }
    }
    public void ButtonFunction(int current)
    {
        // All three buttons are locked first so a second press can't land during the feedback.
        // EnableBtns later unlocks only those not flagged wrong.
        DisableBtns();
        // Correctness is plain string equality with this question's correct text, so any button
        // showing an identical string counts as right.
        if (Buttons[current].gameObject.GetComponentInChildren<Text>().text == RandomSceneManager.MyVar.MyCorrectArray[MyIndexing])
        {

            Win(current);
        }
        else
        {
            Lose(current);
        }
    }

    public void GreenTheCorrect(int current)
    {
        Buttons[current].GetComponentInChildren<Image>().sprite = GreenSprite;
       abc[current].gameObject.GetComponent<Text>().color = new Color32(28, 154, 215, 255);
    }

    public void Win(int current)
    {
        AudioManager.myAudio.ClickPlay();
        GreenTheCorrect(current);
        CorrectCheck[MyIndexing] = true;
        ScreenMDL.GetComponent<Image>().sprite = GreenScreenMDL;
        Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
        Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;
        Video_Manager_Half.MyVars.PlayHappy();
    }

    public void DisableWrongButton(int current)
    {
        MyButtonEnables[current] = true;
    }

    public void RedTheWrong(int current)
    {
        Buttons[current].GetComponentInChildren<Image>().sprite = RedSprite;
        abc[current].gameObject.GetComponent<Text>().color = Color.red;
    }

    public void ResetAbcColors()
    {
        for (int i = 0; i < 3; i++)
        {
            abc[i].gameObject.GetComponent<Text>().color = new Color32(209, 216, 2, 255);
        }
    }
    

    public void EnableBtns()
    {
        print("ReEnabled button");
        Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = true;
        Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = true;
        for (int i = 0; i < 3; i++)
        {
            if (MyButtonEnables[i] == false)
            {
                Buttons[i].GetComponentInChildren<Button>().interactable = true;
            }
            else
            {
                Buttons[i].GetComponentInChildren<Button>().interactable = false;
            }
        }
    }

    public void DisableBtns()
    {
        for (int i = 0; i < 3; i++)
        {
            Buttons[i].GetComponentInChildren<Button>().interactable = false;
        }
    }
    public void Lose(int current)
    {
        // Each wrong answer hides heart LifeCounter - 1. The first hides heart 0, the second hides
        // heart 1, and the third hides heart 2 and ends the game, so HeartManager needs at least
        // three entries. A count above 3 matches neither branch and does nothing.
        LifeCounter += 1;
        if (LifeCounter < 3)
        {
            AudioManager.myAudio.ClickPlay();
            
            MyWrongBtns.Add(current);
            RedTheWrong(current);
            LoseALife(LifeCounter - 1);
            ScreenMDL.GetComponent<Image>().sprite = RedScreenMDL;
            DisableWrongButton(current);
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
            Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;
            Video_Manager_Half.MyVars.PlaySad();
        }
        else if (LifeCounter == 3)
        {
            LoseALife(LifeCounter - 1);
            RedTheWrong(current);
            DisableWrongButton(current);
            ScreenMDL.GetComponent<Image>().sprite = RedScreenMDL;
            GoToLoseFinal();
        }

        
    }

    public void GoToLoseFinal()
    {
        print("game over");
        StartCoroutine("TakeSomeTime");
    }

    IEnumerator TakeSomeTime()
    {
        // This wait uses scaled time, so while Navigation.DisableUI holds Time.timeScale at 0 the
        // lose screen waits until the panel closes.
        yield return new WaitForSeconds(1);
        Navigation.MyVars.End_Visible_Lose();
    }

    public void LoseALife(int L)
    {
            HeartManager[L].SetActive(false);
    }
    public void OnNextBtnPressed()
    {
        MyIndexing = MyIndexing + 1;
        if (MyIndexing != 6)
        {
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
            Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;
            // Back_To_Wall_Panel must run before ResetOle. That call switches the video manager
            // objects on, and ResetOle switches them off again.
            Navigation.MyVars.Back_To_Wall_Panel();
            ResetOle();
        }
        else
        {
            Navigation.MyVars.End_Visible_win(); 
        }
        
    }

}
