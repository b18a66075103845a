/*
 * Sets up the six-button wall of questions: only the button for the current question is clickable,
 * and a lock marker shows that position. Solved questions get a done marker and a solved sprite.
 * The setup runs on enable and again in Start, and the score element appears 2.6 seconds after
 * Start.
 */
using System.Collections;
using System.Collections.Generic;
using game3;
using UnityEngine;
using UnityEngine.UI;

namespace game4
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

            for(int a=0;a<6;a++)
            {
                wButtons[a].GetComponent<Button>().interactable = false;
                LocksDown[a].SetActive(true);
            }

            // Trace for MyIndexing 2: LocksUp ends up on only at 2. LocksDown is hidden at 1 and 2
            // but stays on at 0, 3, 4 and 5. MyIndexing must be 0 to 5 for these arrays.
            for (int b=0; b<=GameLogic.MyVars.MyIndexing;b++)
            {
               
                LocksUp[b].SetActive(true);
                if(b>=1)
                {
                    LocksUp[b - 1].SetActive(false);
                    LocksDown[b].SetActive(false);
                }
               
            }

            wButtons[GameLogic.MyVars.MyIndexing].GetComponent<Button>().interactable = true;

            for(int c=0;c<6;c++)
            {
                if (GameLogic.MyVars.CorrectCheck[c])
                {
                    LocksDone[c].SetActive(true);
                    wButtons[c].GetComponent<Image>().sprite = Images_Solved[c];
                }
            }
        }
    }
}
