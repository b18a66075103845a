/*
 * Runs one six-question round with three answer buttons and three lives. AsignTextValues puts the
 * answers of question MyIndexing on the buttons in RandomSceneManager's shuffled order.
 * ButtonFunction locks the buttons and compares the pressed button's text with the correct answer,
 * leading to Win or Lose. A wrong pick costs a heart, turns the button red and keeps it locked
 * when EnableBtns runs; the third ends the game after a second. OnNextBtnPressed moves on and
 * resets the panel, or shows the win screen after the sixth question.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace game5 {
    public class GameLogic : MonoBehaviour {
        public static GameLogic MyVars;
        public bool First_Enter_Full;
        public int MyIndexing;
        public bool FirstEnter;
        public bool AnimationWallPanel;
        public bool[] CorrectCheck = new bool[6];

        public Sprite NormalScreenMDL;
        public Sprite NormalSprite, RedSprite, GreenSprite;
        public Sprite RedScreenMDL, GreenScreenMDL;
        public GameObject ScreenMDL;
        public GameObject[] Buttons;
        public GameObject[] abc;
        public GameObject[] HeartManager;
        /// <summary>
        /// Per answer button, true once it was picked wrong; it needs at least three entries.
        /// </summary>
        public bool[] MyButtonEnables;
        public Text MyScore;
        /// <summary>
        /// Must already hold at least three entries, because AsignTextValues writes by index.
        /// </summary>
        public List<string> Temp_Answers_00 = new List<string>();
        /// <summary>
        /// Gains the index of each wrong button picked before the third loss.
        /// </summary>
        public List<int> MyWrongBtns = new List<int>();
        public int LifeCounter;

        void Update() {
            MyVars = this;
        }

        public void AsignTextValues() {
            // MyIndexing counts from 0, so the first question shows "1/6".
            MyScore.text = (MyIndexing + 1) + "/6";
            RandomSceneManager.MyVar.Generate();
            for (int i = 0; i < 3; i++) {
                // MyRandomArray[i] picks which of the question's answers lands on button i, so the
                // correct one can sit on any button; the same text is copied into Temp_Answers_00.
                Buttons[i].GetComponentInChildren<Text>().text = RandomSceneManager.MyVar.TableOfAnswers[MyIndexing].ElementAt(RandomSceneManager.MyVar.MyRandomArray[i]);
                Temp_Answers_00[i] = RandomSceneManager.MyVar.TableOfAnswers[MyIndexing].ElementAt(RandomSceneManager.MyVar.MyRandomArray[i]);
            }
            print("values to text asigned");
        }

        /// <summary>
        /// LifeCounter and the hearts are left as they are, so lives lost stay lost on the next
        /// question.
        /// </summary>
        public void ResetOle() {
            for (int i = 0; i < 3; i++) {
                Main_Manager.MyVars.VideoManagerScripts[i].SetActive(false);
            }
            Video_Manager_Half.MyVars.VidIsHappy = false;
            ScreenMDL.GetComponent<Image>().sprite = NormalScreenMDL;
            for (int i = 0; i < 3; i++) {
                Buttons[i].GetComponentInChildren<Button>().interactable = true;
                MyButtonEnables[i] = false;
                Buttons[i].GetComponentInChildren<Image>().sprite = NormalSprite;
                abc[i].GetComponent<Text>().color = new Color32(209, 216, 2, 255);
            }
        }

        public void ButtonFunction(int current) {
            // Buttons are locked first, so no second pick comes in during the outcome.
            DisableBtns();
            // The match is made on the text shown, against MyCorrectArray for this question.
            if (Buttons[current].GetComponentInChildren<Text>().text == RandomSceneManager.MyVar.MyCorrectArray[MyIndexing]) {
                Win(current);
            } else {
                Lose(current);
            }
        }

        public void GreenTheCorrect(int current) {
            Buttons[current].GetComponentInChildren<Image>().sprite = GreenSprite;
            abc[current].GetComponent<Text>().color = new Color32(28, 154, 215, 255);
        }

        public void Win(int current) {
            GreenTheCorrect(current);
            // Marks question MyIndexing, 0 to 5, as answered right.
            CorrectCheck[MyIndexing] = true;
            ScreenMDL.GetComponent<Image>().sprite = GreenScreenMDL;
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
            Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;
            Video_Manager_Half.MyVars.PLayHappy();
        }

        public void DisableWrongButton(int current) {
            MyButtonEnables[current] = true;
        }

        public void RedTheWrong(int current) {
            Buttons[current].GetComponentInChildren<Image>().sprite = RedSprite;
            abc[current].GetComponent<Text>().color = Color.red;
        }

        public void EnableBtns() {
            print("ReEnabled button");
            Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = true;
            Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = true;
            for (int i = 0; i < 3; i++) {
                // Buttons picked wrong stay locked; the others open again.
                if (MyButtonEnables[i] == false) {
                    Buttons[i].GetComponentInChildren<Button>().interactable = true;
                } else {
                    Buttons[i].GetComponentInChildren<Button>().interactable = false;
                }
            }
        }

        public void DisableBtns() {
            for (int i = 0; i < 3; i++) {
                Buttons[i].GetComponentInChildren<Button>().interactable = false;
            }
        }

        public void Lose(int current) {
            LifeCounter++;
            // The first wrong pick makes LifeCounter 1 and hides heart 0, and the second hides
            // heart 1; both play the sad video. The third hides heart 2 and goes to the lose
            // screen with no video, and later calls change only the counter.
            if (LifeCounter < 3) {
                MyWrongBtns.Add(current);
                RedTheWrong(current);
                LoseALife(LifeCounter - 1);
                ScreenMDL.GetComponent<Image>().sprite = RedScreenMDL;
                DisableWrongButton(current);
                Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
                Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;
                Video_Manager_Half.MyVars.PlaySad();
            } else if (LifeCounter == 3) {
                LoseALife(LifeCounter - 1);
                RedTheWrong(current);
                DisableWrongButton(current);
                ScreenMDL.GetComponent<Image>().sprite = RedScreenMDL;
                GoToLoseFinal();
            }
        }

        public void GoToLoseFinal() {
            print("game over");
            // Started by name, so the string must match the coroutine below.
            StartCoroutine("TakeSomeTime");
        }

        IEnumerator TakeSomeTime() {
            yield return new WaitForSeconds(1.0f);
            Navigation.MyVars.End_Visible_Lose();
        }

        public void LoseALife(int L) {
            HeartManager[L].SetActive(false);
        }

        public void OnNextBtnPressed() {
            MyIndexing++;
            // Going from 5 to 6 ends the round with a win; any lower index returns to the wall
            // panel with the panel reset.
            if (MyIndexing != 6) {
                Main_Manager.MyVars.ReplayBtn.GetComponent<Button>().interactable = false;
                Main_Manager.MyVars.MinMaxBtn.GetComponent<Button>().interactable = false;
                Navigation.MyVars.Back_To_Wall_Panel();
                ResetOle();
            } else {
                Navigation.MyVars.End_Visible_win();
            }
        }
    }
}
