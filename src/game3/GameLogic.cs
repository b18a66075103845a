/*
 * Runs the question round. For the current question it fills three answer buttons, checks the
 * pressed answer against the correct one, and drives lives, colours and the happy or sad reaction
 * clip. MyIndexing (0 to 5) is the shared position that the video managers and the wall panel also
 * read to pick their clip or lock state. A press disables all three answer buttons. A wrong answer
 * keeps its button locked through MyButtonEnables until ResetOle, and EnableBtns reopens the
 * others after the sad reaction's delay.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using game4;
using UnityEngine;
using UnityEngine.UI;
using static game4.Video_Manager_Half;

namespace game3
{
    public class GameLogic : MonoBehaviour
    {
        /// <summary>
        /// Set from Update every frame, so it stays null until this component's first Update; other
        /// scripts reach this instance only through it.
        /// </summary>
        public static GameLogic MyVars;
        public bool First_Enter_Full;
        public int MyIndexing;
        public bool FirstEnter;
        public bool AnimationWallPanel;
        public Button Replay;

        public Sprite NormalScreenMDL;
        public Sprite NormalSprite, RedSprite, GreenSprite;
        public Sprite RedScreenMDL, GreenScreenMDL;

        /// <summary>
        /// One flag per question, set on a correct answer; WButtonManager reads it to mark solved
        /// wall buttons.
        /// </summary>
        public bool[] CorrectCheck = new bool[6];

        public List<string> Temp_Answers_00 = new List<string>();

        /// <summary>
        /// Per answer button, true means the button was answered wrong and must stay
        /// non-interactable when EnableBtns runs.
        /// </summary>
        public bool[] MyButtonEnables;
        public List<int> MyWrongBtns = new List<int>();


        public GameObject[] Buttons;
        public GameObject[] abc;
        public GameObject[] HeartManager;
        public GameObject ScreenMDL;

        public Text MyScore;

        /// <summary>
        /// Counts wrong answers; this class only increments it, and Lose compares it against 3.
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

        public void AsignTextValues()
        {
            // The score label is one-based, e.g. MyIndexing 2 shows "3/6".
            MyScore.text = (MyIndexing + 1) + "/6";
            RandomSceneManager.MyVar.Generate();
            for (int i = 0; i < 3; i++)
            {
                // Button i shows the answer at position MyRandomArray[i] in the current question's
                // answer set, so the on-screen order depends on what Generate left in
                // MyRandomArray.
                Buttons[i].GetComponentInChildren<Text>().text = RandomSceneManager.MyVar.TableOfAnswers[MyIndexing].ElementAt(RandomSceneManager.MyVar.MyRandomArray[i]);


                // Assigning through the List indexer does not grow the list, so Temp_Answers_00
                // needs at least three entries.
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


            // Clearing this makes the next end of the half-screen clip take the non-happy branch
            // in ActionWhenMDvideoEnded.
            Video_Manager_Half.MyVars.VidIsHappy = false;
            ScreenMDL.GetComponent<Image>().sprite = NormalScreenMDL;

            for (int i = 0; i < 3; i++)
            {
                Buttons[i].GetComponentInChildren<Button>().interactable = true;
                MyButtonEnables[i] = false;
                Buttons[i].GetComponentInChildren<Image>().sprite = NormalSprite;
                abc[i].GetComponent<Text>().color = new Color32(209, 216, 2, 255);
            }
        }
        public void ButtonFunction(int current)
        {
            // All three buttons are locked before judging, so no second answer can be given while
            // the reaction clip plays.
            DisableBtns();

            // The answer is judged by an exact string match between the button's label and the
            // correct answer for this question.
            if (Buttons[current].GetComponentInChildren<Text>().text == RandomSceneManager.MyVar.MyCorrectArray[MyIndexing])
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
            abc[current].GetComponent<Text>().color = new Color32(28, 154, 215, 255);
        }

        public void Win(int current)
        {
            
            GreenTheCorrect(current);
            CorrectCheck[MyIndexing] = true;
            ScreenMDL.GetComponent<Image>().sprite = GreenScreenMDL;
            
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
            Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;

            Video_Manager_Half.MyVars.PLayHappy();

        }

        public void DisableWrongButton(int current)
        {
            MyButtonEnables[current] = true;
        }

        public void RedTheWrong(int current)
        {
            Buttons[current].GetComponentInChildren<Image>().sprite = RedSprite;
            abc[current].GetComponent<Text>().color = Color.red;
        }

        public void ResetAbcColors()
        {
            for (int i = 0; i < 3; i++)
            {
                abc[i].GetComponent<Text>().color = new Color32(209, 216, 2, 255);
            }
        }

        public void EnableBtns()
        {
            print("ReEnabled button");
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = true;
            Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = true;
            for (int i = 0; i < 3; i++)
            {
                if (!MyButtonEnables[i])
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
            // Because the count goes up first, the first wrong answer gives 1 and hides heart 0,
            // and the second hides heart 1. The third hides heart 2 and ends the game, and a count
            // above 3 matches neither branch.
            LifeCounter++;
            if (LifeCounter < 3)
            {
                MyWrongBtns.Add(current);
                RedTheWrong(current);
                LoseALife(LifeCounter - 1);

                ScreenMDL.GetComponent<Image>().sprite = RedScreenMDL;

             
                // Marks this button to stay disabled when EnableBtns reopens the rest after the
                // sad clip.
                DisableWrongButton(current);
                Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
                Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;

                // The sad clip's coroutine later calls ActionWhenMDVideoEndedSad, which restores
                // Replay and the remaining answer buttons.
                Video_Manager_Half.MyVars.PlaySad();
            }
            else if (LifeCounter == 3)
            {
                LoseALife(LifeCounter - 1);
                RedTheWrong(current);
                DisableWrongButton(current);
                ScreenMDL.GetComponent<Image>().sprite = RedScreenMDL;
                // On the last life no sad clip plays; the lose screen appears after the one-second
                // wait in TakeSomeTime.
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
            yield return new WaitForSeconds(1);
            Navigation.MyVars.End_Visible_Lose();
          
        }
        public void LoseALife(int L)
        {
           // Lose passes L as 0 to 2, so HeartManager needs at least three entries.
           HeartManager[L].SetActive(false);
          
        }

        public void OnNextBtnPressed()
        {
            // The index is advanced before the branch, so finishing question index 5 makes it 6
            // and shows the win end screen instead of another question.
            MyIndexing++;
            if (MyIndexing != 6)
            {
               

                Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;

                Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;
                // MyIndexing already holds the next question here, which is what
                // WButtonManager.SetupWallButton reads when it runs.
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
