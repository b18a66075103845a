/*
 * Sets up a wall of six level buttons from GameLogic's progress each time the object starts or is
 * enabled. Only the button at MyIndexing is made clickable, and lock objects mark the current and
 * earlier levels. Levels flagged in CorrectCheck get a done marker and a solved sprite. On start
 * the score element appears after 2.6 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace game3
{
    public class WButtonManager : MonoBehaviour
    {
        public Animator btnAnimator;



        public GameObject[] LocksDown;
        public GameObject[] LocksUp;
        public GameObject[] LocksDone;
        public GameObject[] wButtons;


        public Sprite[] Images_Solved;
        public Sprite[] Images_UnSolved;

        public GameObject ScoreDown;


        // Start is called before the first frame update
        void Start()
        {
            SetupWallButton();

            StartCoroutine("ScoreShow");
        }

        IEnumerator ScoreShow()
        {
            yield return new WaitForSeconds(2.6f);


            ScoreDown.SetActive(true);
        }


        public void OnEnable()
        {
            SetupWallButton();

        }
        

            // Update is called once per frame
        void Update()
        {
            
           
        }

        public void SetupWallButton()
        {

            // The button and lock arrays need at least six entries, and MyIndexing must be 0 to 5.
            for (int l = 0; l < 6; l++)
            {
                wButtons[l].GetComponent<Button>().interactable = false;

                LocksDown[l].SetActive(true);
            }


            // For example, with MyIndexing 2: LocksUp[0] is shown and then hidden at l=1, and
            // LocksUp[1] is hidden at l=2. This leaves LocksUp[2] shown, LocksDown[1] and [2]
            // hidden, and LocksDown[0] and [3] to [5] still shown.
            for (int l = 0; l <= GameLogic.MyVars.MyIndexing; l++)
            {
                LocksUp[l].SetActive(true);

                if (l >= 1 )
                {
                    LocksUp[l-1].SetActive(false);
                    LocksDown[l].SetActive(false);

                }


            }

            wButtons[GameLogic.MyVars.MyIndexing].GetComponent<Button>().interactable = true;

            for (int q = 0; q < 6; q++)
            {
                // Solved state is separate from MyIndexing: any level flagged true gets its marker
                // and sprite, even when its button is not clickable.
                if (GameLogic.MyVars.CorrectCheck[q])
                {
                    LocksDone[q].SetActive(true);

                    wButtons[q].GetComponent<Image>().sprite = Images_Solved[q];

                }

            }

        }
    }

}
