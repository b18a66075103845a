/*
 * Runs the doctor quiz scene, where eight questions, indexed by MyIndexing, are asked in pairs by
 * one of two characters chosen by ModeChar. For each question, PreAsign fills in the text and
 * shuffled answers, and ModelsPrepareNarration plays the animation, voice and UI entries.
 * ButtonFunction then checks the tapped answer. A right answer opens the cross doors and enables
 * seven item buttons, while a wrong one costs one of three lives, and the third loss ends the
 * game. Picking the right item brings up Next, and ContinueGamePlay advances MyIndexing, switching
 * character after each odd index, until index 7 ends in a win.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Game_03_Game_Logic : MonoBehaviour
{

    /// <summary>
    /// Shared instance that other scripts use to reach this object. It is assigned in Update, so it
    /// stays null until this component has run one frame.
    /// </summary>
    public static Game_03_Game_Logic MyVars;

    /// <summary>
    /// Zero-based question index, 0 to 7, used for the question text and for the eight-entry clip,
    /// camera and timing arrays below.
    /// </summary>
    public int MyIndexing;
    /// <summary>
    /// Counts finished question pairs. It rises after each odd MyIndexing, so the score text reads
    /// (MyIndexing_main + 1)/4, e.g. 2/4 during questions 2 and 3.
    /// </summary>
    public int MyIndexing_main;
    public Text MyScore;
    public Text MyQuestion;
    /// <summary>
    /// Three answer buttons whose labels are refilled for each question from a shuffled answer
    /// list.
    /// </summary>
    public Button[] Buttons;
    /// <summary>
    /// Marks answer buttons already pressed this question so EnableBtns keeps them locked;
    /// ButtonColorsPrepare clears it.
    /// </summary>
    public bool[] MyButtonEnables;
    /// <summary>
    /// Win copies the correct button's colors into both blocks. CbForDefault keeps the original for
    /// ButtonColorsPrepare, and CbForDisable gets a white disabledColor so the disabled correct
    /// button is not dimmed.
    /// </summary>
    public ColorBlock CbForDisable;
    public ColorBlock CbForDefault;

    /// <summary>
    /// EnableDrags overwrites this with a copy of the drag colors. OnAnyDragPressed then whitens
    /// its disabledColor so the chosen item stays undimmed once disabled.
    /// </summary>
    public ColorBlock CbDragsForDisable;
    /// <summary>
    /// Drag colors captured in Start and restored in EnableDrags and ButtonColorsPrepare.
    /// </summary>
    public ColorBlock CbDragsForDefault;
    /// <summary>
    /// Seven item buttons the player picks from after a right answer; their sprites are reshuffled
    /// for each question.
    /// </summary>
    public Button[] Drags;
    /// <summary>
    /// Shuffled onto Drags through a permutation of 0 to 6, so this needs at least seven entries.
    /// </summary>
    public Sprite[] DragSprites;
    public Animator QuestionPrepare;//UI Animator
    public Animator AnswerPrepare;//UI Animator
    public Animator Doors_Cross;//Cross Doors
    public Animator Next_Btn;//UI Animator
    public Animator EXternalTransition;
    public GameObject MainTransition;
    private string[] MyQuestionText = new string[]
{
    "I don’t feel well. I may have a fever. What should I do?",
    "I have a fever. Now what should I do?",
    "While I was peeling a pear, I cut my finger. What should I do?",
    "My cut is clean. What should I do now?",
    "While I was rollerblading, I fell and cut my knee. What should I do?",
    "Ouch! I’m in pain! What should I do?",
    "I may have a cold. I have a sore throat and a cough. What should I do?",
    "I also have a headache. What should I do?"
};
    /// <summary>
    /// Character animator triggers fired on a right answer, one per question. The names follow the
    /// pairing: Vicky for indices 0, 1, 4, 5 and Daniel for 2, 3, 6, 7.
    /// </summary>
    public string[] CorrectClips = new string[] {   "Correct_Vicky_01" ,
                                                    "Correct_Vicky_02",
                                                    "Correct_Daniel_01",
                                                    "Correct_Daniel_02",
                                                    "Correct_Vicky_03",
                                                    "Correct_Vicky_04",
                                                    "Correct_Daniel_03"    ,
                                                    "Correct_Daniel_04"};
    public string[] CameraDV = new string[] {   "Camera_01" ,
                                                    "Camera_02",
                                                    "Camera_03",
                                                    "Camera_04",
                                                    "Camera_05",
                                                    "Camera_06",
                                                    "Camera_07"    ,
                                                    "Camera_08"};
    /// <summary>
    /// Triggers for the narration animation at the start of each question.
    /// </summary>
    public string[] NarrationClips = new string[] {   "Vicky_Action_01" ,
                                                    "Vicky_Action_02",
                                                    "Daniel_Action_01",
                                                    "Daniel_Action_02",
                                                    "Vicky_Action_03",
                                                    "Vicky_Action_04",
                                                    "Daniel_Action_03"              ,
                                                    "Daniel_Action_04"};
    /// <summary>
    /// Triggers fired once the right item is picked.
    /// </summary>
    public string[] SolutionClips = new string[] {   "Vicky_Solution_01" ,
                                                    "Vicky_Solution_02",
                                                    "Daniel_Solution_01",
                                                    "Daniel_Solution_02",
                                                    "Vicky_Solution_03",
                                                    "Vicky_Solution_04",
                                                    "Daniel_Solution_03"        ,
                                                    "Daniel_Solution_04"};
    public string[] PressCorrectDaniel = new string[] {   
                                                    "Correct_Daniel_01",
                                                    "Correct_Daniel_02",
                                                    "Correct_Daniel_03"    ,
                                                    "Correct_Daniel_04"};

    public string[] PressCorrectVicky = new string[] { 
                                                    "Correct_Vicky_01" ,
                                                    "Correct_Vicky_02",
                                                    "Correct_Vicky_03"     ,
                                                    "Correct_Vicky_04"};


    public Sprite NormalSprite;
    public Sprite RedSprite;
    public Sprite GreenSprite;
    public bool DragState;
    public string[] CorrectItemClips = new string[] {   
                                                    "Item_01" ,
                                                    "Item_02",
                                                    "Item_03",
                                                    "Item_04",
                                                    "Item_05",
                                                    "Item_06",
                                                    "Item_07",
                                                    "Item_08"};
    public string[] CorrectItemGoAway = new string[] {
                                                    "Item_01_Go_Away" ,
                                                    "Item_02_Go_Away",
                                                    "Item_03_Go_Away",
                                                    "Item_04_Go_Away",
                                                    "Item_05_Go_Away",
                                                    "Item_06_Go_Away",
                                                    "Item_07_Go_Away",
                                                    "Item_08_Go_Away"  };


    public bool FirstEnter;
    /// <summary>
    /// Life icons. The one at index LifeCounter is hidden on each wrong answer, so three entries
    /// are needed.
    /// </summary>
    public GameObject[] HeartManager;
    /// <summary>
    /// Wrong answers so far. It is not reset between questions, and reaching 3 ends the game.
    /// </summary>
    public int LifeCounter;
    public Button Next_Btn_;

    public GameObject[] Gids_Narration;

    public Camera MainCamera;

    public GameObject[] CharContainer;

    /// <summary>
    /// Idle camera states, chosen by ModeChar.
    /// </summary>
    private string[] CameraMode = new string[]
        {
   "Camera_Idle_Vicky" , 
   "Camera_Idle_Daniel", 
    };

    /// <summary>
    /// Camera states that frame each question's solution item, indexed by MyIndexing.
    /// </summary>
    private string[] CameraItem = new string[]
    {

   "Item_Camera_01",
   "Item_Camera_02",
   "Item_Camera_03",
   "Item_Camera_04",
   "Item_Camera_05",
   "Item_Camera_06",
   "Item_Camera_07",
    "Item_Camera_08"
    };




    /// <summary>
    /// Either 0 or 1. It selects the active character in CharContainer, its animator and the idle
    /// camera, and it flips after each odd question.
    /// </summary>
    public int ModeChar;

    public Animator CorrectItems;
    /// <summary>
    /// Solution props and overlays for each question; this code only shows SolutionUI entries 0 and
    /// 4.
    /// </summary>
    public GameObject[] SolutionItems;
    public GameObject[] SolutionUI;
    public Animator CameraControl;
    /// <summary>
    /// Seconds between the question panel entering and the answer panel entering, per question.
    /// </summary>
    public float[] WaitingTimeArray = new float[]
    {
        7f,  //1a
        5f,  //2b
        4f,   //3c
        3f,  //4d
        8f,  //5e  
        4f, 
        6f,   //7
        8f    //8
    };

    /// <summary>
    /// Seconds after the cross doors open before the item buttons become clickable.
    /// </summary>
    public float[] WaitingTimeArrayCorrect = new float[]
   {
        3.06f,  //1a
        3.06f,  //2b
        4.13f,   //3c
        4.18f,  //4d  
        3.06f,
        3.06f,
        3.06f,   //7
        3.06f    //8
   };

    /// <summary>
    /// Delay before the correct-answer voice clip plays after a right answer.
    /// </summary>
    public float[] WaitingAudioClip = new float[]
    {
        0.2f,  //1a
        0.2f,  //2b
        0.7f,   //3c
        1f,  //4d  
        0.5f,
        0.5f,  
        0.2f,   //7
        0.2f    //8
    };
    /// <summary>
    /// Delay between the narration animation trigger and the matching voice clip.
    /// </summary>
    float[] NarrationDelay = new float[]
               {
        0.5f,  //1a
         0.5f,  //2b
        0.5f,   //3c
         0.5f,  //4d
        0.5f,
        0.8f,
        0.5f,   //7
        0.5f    //8
    };
    public float WaitingTime;
    public AudioSource Daniel_Vicky_Audio;

    /// <summary>
    /// Voice clips for each question; both arrays are indexed by MyIndexing and need eight entries.
    /// </summary>
    public AudioClip[] DV_Action_Clips;
    public AudioClip[] DV_Correct_Clips;
    /// <summary>
    /// Renderer whose main texture swaps between the two textures below; questions 4 and 5 use
    /// VickySkismenoPantaloni.
    /// </summary>
    public Renderer rendVickyPantaloni;
    public Texture VickyKanonikoPantaloni;
    public Texture VickySkismenoPantaloni;
    void Start()
    {
        // Each pass overwrites CbDragsForDefault, so it ends up holding a copy of the colors of
        // Drags[6].
        for (int i = 0; i < 7; i++)
        {
            CbDragsForDefault = Drags[i].GetComponent<Button>().colors;
        }
        StartCoroutine(PreAsign());
    }
    /// <summary>
    /// Every question, first or later, starts here. It loads the current text and answers, waits
    /// half a second, sets the narration clip and starts the presentation.
    /// </summary>
    IEnumerator PreAsign()
    {
        AsignNewTextValues();
        // Cleared on each entry, so reaching index 0 always plays the opening transition in
        // ModelsPrepareNarration.
        FirstEnter = false;
        yield return new WaitForSeconds(0.5f);
        // The clip is only set here; ModelsPrepareNarration plays it after its delays.
        Daniel_Vicky_Audio.clip = DV_Action_Clips[MyIndexing];
        StartCoroutine(ModelsPrepareNarration());
    }
    /// <summary>
    /// Shows the current character and camera and reopens the view where needed, then plays
    /// narration animation, voice, question panel and answers, in that order. For question 0 this
    /// means 1 s, the trigger, 0.5 s, voice and question, then 7 s until the answers appear.
    /// </summary>
    IEnumerator ModelsPrepareNarration()
    {
        CameraControl.Play(CameraMode[ModeChar]);
        if (ModeChar == 0)
        {
            CharContainer[0].SetActive(true);
            CharContainer[1].SetActive(false);
        }
        else
        {
            CharContainer[0].SetActive(false);
            CharContainer[1].SetActive(true);
        }
        // Even indices above 0 come after an odd question whose external transition closed the
        // view, so the view is reopened here.
        if (MyIndexing > 0)
        {
            if ((MyIndexing % 2) == 0)
            {
                EXternalTransition.Play("Internal_Closed_To_Open");
            }
        }
        else if ((MyIndexing == 0) && !FirstEnter)
        {
            FirstEnter = true;
            EXternalTransition.Play("Internal_Closed_To_Open");
        }
        // Questions 4 and 5 are the rollerblading knee cut, per MyQuestionText.
        if(MyIndexing == 4 || MyIndexing == 5)
        {
            rendVickyPantaloni.material.mainTexture = VickySkismenoPantaloni;
        }
        else
        {
            rendVickyPantaloni.material.mainTexture = VickyKanonikoPantaloni;
        }
        yield return new WaitForSeconds(1f);

        CharContainer[ModeChar].GetComponent<Animator>().SetTrigger(NarrationClips[MyIndexing]);
        yield return new WaitForSeconds(NarrationDelay[MyIndexing]);
        Daniel_Vicky_Audio.Play();

        QuestionPrepare.Play("Question_Enter");
        yield return new WaitForSeconds(WaitingTimeArray[MyIndexing]);
        AnswerPrepare.Play("Answers_Enter");

    }

    /// <summary>
    /// Fills in the score, question text and button labels for MyIndexing. Each answer list keeps
    /// the right answer first, so the fresh permutation in MyRandomArray decides which button holds
    /// it; for example, [2,0,1] puts it on button 1.
    /// </summary>
    public void AsignNewTextValues()
    {
        MyScore.text = (MyIndexing_main + 1) + "/4";
        MyQuestion.text = MyQuestionText[MyIndexing];
        Randomize_Game_03.MyVars.Generate();
        Randomize_Game_03.MyVars.Generate_6();
        for (int i = 0; i < 3; i++)
        {
            Buttons[i].GetComponentInChildren<Text>().text = Randomize_Game_03.MyVars.TableOfAnswers[MyIndexing].ElementAt(Randomize_Game_03.MyVars.MyRandomArray[i]);
        }
        
        // Drag i shows DragSprites[MyRandomArray_6[i]], which shuffles the seven items and leaves
        // them all disabled until a right answer.
        for (int i = 0; i < 7; i++)
        {
            Drags[i].GetComponent<Image>().sprite = DragSprites[Randomize_Game_03.MyVars.MyRandomArray_6[i]];
            DisableDrags();
        }

    }


    //On Key Event Functions//------------------------------------------------------

    public void ButtonFunction(int current)
    {

        // Locks all three answers while the result plays out, and marks this one so EnableBtns
        // keeps it locked after a wrong pick. The check is an exact string comparison of the label
        // against MyCorrectArray[MyIndexing].
        DisableBtns();
        MyButtonEnables[current] = true;
        if (Buttons[current].GetComponentInChildren<Text>().text == Randomize_Game_03.MyVars.MyCorrectArray[MyIndexing])
        {
            Win(current);
        }
        else
        {
            Lose(current);
        }
    }
    /// <summary>
    /// Plays the wrong sound and hides heart L; Lose passes LifeCounter before raising it.
    /// </summary>
    public void LoseALife(int L)
    {
        SoundManager_Game3.MyVars.PlayTheWrongSound();
        HeartManager[L].SetActive(false);

    }
    /// <summary>
    /// For example, the first miss hides heart 0 and sets LifeCounter to 1, and the remaining
    /// answers unlock after 1 s. The third miss sets it to 3 and closes the doors to the lose
    /// screen instead.
    /// </summary>
    public void Lose(int current)
    {
        LoseALife(LifeCounter);
        LifeCounter++;
        CharContainer[ModeChar].GetComponent<Animator>().SetTrigger("GlobalWrong_Trigger");
        if (LifeCounter < 3)
        {
            StartCoroutine(DelayWrongActions(current));
        }
        else
        {
            StartCoroutine(DelayEnd());
        }
    }

    /// <summary>
    /// Closes the transition and the doors, then after 1.2 s asks Game_03_Navigation to swap the
    /// doctor view for the lose screen.
    /// </summary>
    IEnumerator DelayEnd()
    {
        EXternalTransition.GetComponent<Animator>().Play("Internal_Opened_to_Closed");
        Doors_Cross.Play("Door_Closing");
        yield return new WaitForSeconds(1.2f);
        Game_03_Navigation.MyVars.Doctor_To_Lose();
    }

    /// <summary>
    /// Shows the wrong pick in red, then after 1 s re-enables only the buttons not yet pressed.
    /// </summary>
    IEnumerator DelayWrongActions(int current)
    {
        Buttons[current].GetComponentInChildren<Image>().sprite = RedSprite;
        yield return new WaitForSeconds(1.0f);
        EnableBtns();
    }
    /// <summary>
    /// Turns the correct button green and keeps it from dimming while disabled. It then starts the
    /// correct animation, the delayed voice and the item phase side by side.
    /// </summary>
    public void Win(int current)
    {
        CbForDisable = Buttons[current].GetComponent<Button>().colors;
        CbForDefault = CbForDisable;
        Buttons[current].GetComponentInChildren<Image>().sprite = GreenSprite;
        CbForDisable.disabledColor = Color.white;
        Buttons[current].colors = CbForDisable;

        //PlayAudio---------------
        CharContainer[ModeChar].GetComponent<Animator>().SetTrigger(CorrectClips[MyIndexing]);
        print("ModeChar" + ModeChar + "current:" + current + "MyIndexing ghahah" + CorrectClips[MyIndexing]);
        StartCoroutine(SoundCorrectDelay());
        StartCoroutine(PrePareDrugs());
      
    }

    /// <summary>
    /// Waits WaitingAudioClip seconds, e.g. 0.7 s for question 2, then swaps in and plays the
    /// correct voice clip.
    /// </summary>
    IEnumerator SoundCorrectDelay()
    {
        yield return new WaitForSeconds(WaitingAudioClip[MyIndexing]);
        print("Edo e;imaste" + WaitingAudioClip[MyIndexing]);
        Daniel_Vicky_Audio.clip = DV_Correct_Clips[MyIndexing];
        Daniel_Vicky_Audio.Play();
    }
    /// <summary>
    /// Opens the cross doors and enables the item buttons only after that question's door time,
    /// e.g. 4.13 s for question 2.
    /// </summary>
    IEnumerator PrePareDrugs()
    {
        OpenCrossDoor();
        yield return new WaitForSeconds(WaitingTimeArrayCorrect[MyIndexing]);
        EnableDrags();
    }

    /// <summary>
    /// Sprite names are split on '_', and parts[1] is the question index this item answers, e.g.
    /// "Item_3" matches question 3.
    /// </summary>
    public void OnAnyDragPressed(int current)
    {
      
        // Every drag sprite name needs an underscore, since parts[1] is read with no check.
        string[] parts = Drags[current].GetComponentInChildren<Image>().sprite.name.Split('_');
        // On the last question (index 7), the item numbered 5 counts as right, rather than the
        // item matching the index.
        if (MyIndexing != 7)
        {
            if (parts[1] == MyIndexing.ToString())
            {
                // A right item disables all the items and keeps the chosen one undimmed through a
                // white disabledColor, then shows the solution.
                DragState = true;
                DisableDrags();
                Drags[current].interactable = false;
                CbDragsForDisable.disabledColor = Color.white;
                Drags[current].colors = CbDragsForDisable;
                StartCoroutine(StageWinActions());
                SoundManager_Game3.MyVars.PlayTheCorrectSound();
            }
            else
            {

                // A wrong item disables only itself and costs no life, so the player can keep
                // trying the others.
                DragState = false;
                Drags[current].interactable = false;
                StartCoroutine(StageLoseActions());
                SoundManager_Game3.MyVars.PlayDragSound();
            }
        }
        else
        {
            if(parts[1] == "5")
            {
                print("MyIndexing.ToString()):" + MyIndexing.ToString());
                DragState = true;
                DisableDrags();
                Drags[current].interactable = false;
                CbDragsForDisable.disabledColor = Color.white;
                Drags[current].colors = CbDragsForDisable;
                StartCoroutine(StageWinActions());
                SoundManager_Game3.MyVars.PlayTheCorrectSound();
            }
            else
            {
                DragState = false;
                Drags[current].interactable = false;
                StartCoroutine(StageLoseActions());
                SoundManager_Game3.MyVars.PlayDragSound();
            }
        }
    }



    /// <summary>
    /// Only waits and logs; a wrong item has no further effect here.
    /// </summary>
    IEnumerator StageLoseActions()
    {
        yield return new WaitForSeconds(1.0f);
        print("Chose actions");
    }


    /// <summary>
    /// Shows the solution prop, character animation and item camera. After 1.5 s it adds the extra
    /// overlay for questions 0 and 4, brings in Next, and makes Next clickable 0.5 s later.
    /// </summary>
    IEnumerator StageWinActions()
    {
        print("Win actions" + MyIndexing + CorrectClips[MyIndexing]);

        SolutionItems[MyIndexing].SetActive(true);
        CharContainer[ModeChar].GetComponent<Animator>().SetTrigger(SolutionClips[MyIndexing]);
        CameraControl.Play(CameraItem[MyIndexing]);
        yield return new WaitForSeconds(1.5f);
        if (MyIndexing == 0)
        {

            SolutionUI[MyIndexing].SetActive(true);
        }
        else if (MyIndexing == 4)
        {

            SolutionUI[MyIndexing].SetActive(true);
        }
        Next_Btn.Play("NextEnter");
        yield return new WaitForSeconds(0.5f);
        Next_Btn_.interactable = true;
    }


    /// <summary>
    /// Restores the default drag colors and makes all seven items clickable; CbDragsForDisable ends
    /// up with the colors Drags[6] had before the restore.
    /// </summary>
    public void EnableDrags()
    {
        for (int i = 0; i < 7; i++)
        {
            CbDragsForDisable = Drags[i].GetComponent<Button>().colors;
            Drags[i].colors = CbDragsForDefault;
            Drags[i].interactable = true;
        }
    }

    public void DisableDrags()
    {
        for (int i = 0; i < 7; i++)
        {
            Drags[i].interactable = false;
        }
    }

    /// <summary>
    /// Clears the question: closes the doors, sends the question, answers and Next out, and
    /// restores button colors and enables.
    /// </summary>
    public void ResetAll()
    {

        CloseCrossDoor();
        QuestionPrepare.Play("Question_Go");
        AnswerPrepare.Play("Answers_Go");
        Next_Btn.Play("NextGo");
        ButtonColorsPrepare();

    }


    /// <summary>
    /// Also clears MyButtonEnables, so every answer can be picked on the next question.
    /// </summary>
    public void ButtonColorsPrepare()
    {
        for (int i = 0; i < 3; i++)
        {
            Buttons[i].colors = CbForDefault;
            Buttons[i].GetComponentInChildren<Image>().sprite = NormalSprite;
            MyButtonEnables[i] = false;
            Buttons[i].interactable = true;

        }
        for (int i = 0; i < 7; i++)
        {
            Drags[i].colors = CbDragsForDefault;
        }
    }

    public void DisableBtns()
    {
        for (int i = 0; i < 3; i++)
        {
            Buttons[i].interactable = false;
        }
    }
    /// <summary>
    /// Unlocks the answers not yet pressed this question; pressed ones stay locked.
    /// </summary>
    public void EnableBtns()
    {
        for (int i = 0; i < 3; i++)
        {
            if (!MyButtonEnables[i])
                Buttons[i].GetComponentInChildren<Button>().interactable = true;
            else
                Buttons[i].GetComponentInChildren<Button>().interactable = false;
        }
    }
    void Update()
    {
        MyVars = this;
    }


    void LateUpdate()
    {

    }

    public void OpenCrossDoor()
    {
        Doors_Cross.Play("Door_Open");
    }
    public void CloseCrossDoor()
    {
        Doors_Cross.Play("Door_Closing");
    }

    /// <summary>
    /// Advances from the current question. Below index 7 it hides the solution and flips the
    /// character and score after odd indices. It then starts an internal transition after even
    /// indices or an external one after odd ones, and increments MyIndexing. At index 7 it shows
    /// the win screen.
    /// </summary>
    public void ContinueGamePlay()
    {
        if (MyIndexing < 7)
        {
            Next_Btn_.interactable = false;
            print(CorrectItemGoAway[MyIndexing]);

            CameraControl.SetTrigger(CameraItem[MyIndexing]);
            CharContainer[ModeChar].GetComponent<Animator>().Play("StaringIdle");
            SolutionItems[MyIndexing].SetActive(false);
            SolutionUI[0].SetActive(false);
            SolutionUI[4].SetActive(false);

            // For example, leaving index 1 raises MyIndexing_main to 1 and switches ModeChar, so
            // index 2 is asked by the other character with the score at 2/4.
            if (MyIndexing > 0)
            {
                if ((MyIndexing % 2) == 1)
                {
                    MyIndexing_main++;
                    if (ModeChar == 0)
                    {
                        ModeChar = 1;
                    }
                    else
                    {
                        ModeChar = 0;
                    }
                }
            }

            if (MyIndexing % 2 == 0)
            {
                print("Whatever you do with Camera Blend transition");
                StartCoroutine(InternalTransition_());
            }
            else
            {
                print("Whatever you do with external transition");
                StartCoroutine(EXternalTransition_());
            }

            // Both transitions reach PreAsign only after a yield, so they load the incremented
            // index.
            MyIndexing++;
        }
        else
        {
            print("GAME OVEER YOU WIN");
            Game_03_Navigation.MyVars.End_Visible_win();
        }
    }

    /// <summary>
    /// Used within a pair: resets the UI after 0.1 s and starts the next question.
    /// </summary>
    IEnumerator InternalTransition_()
    {
        yield return new WaitForSeconds(0.1f);
        ResetAll();
        print("internal transition");
        StartCoroutine(PreAsign());
    }
    /// <summary>
    /// Used between pairs: closes the view and resets at once, loads the next question after 2 s,
    /// and reopens the view 0.5 s later.
    /// </summary>
    IEnumerator EXternalTransition_()
    {
        EXternalTransition.Play("Internal_Opened_to_Closed");
        ResetAll();
        yield return new WaitForSeconds(2f);
        print("external transition");
        StartCoroutine(PreAsign());
        yield return new WaitForSeconds(0.5f);
        EXternalTransition.Play("Internal_Closed_To_Open");
    }


}
