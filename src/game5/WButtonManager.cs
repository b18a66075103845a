/*
 * Sets up a wall of six level buttons from GameLogic.MyVars. Every button is disabled and locked,
 * the locks up to the current index are opened, only the current button becomes clickable, and
 * solved entries get their done mark and solved sprite. The setup runs in both Start and OnEnable,
 * and Start also shows ScoreDown after 2.6 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace game5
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


        // Use this for initialization--------------------------------------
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

        // On Enabled ------------------------------
        public void OnEnable()
        {
            SetupWallButton();
        }

        // Update is called once per frame---------------------------------
        void Update()
        {

        }

        public void SetupWallButton()
        {
            // The count of six is fixed, so every array used here needs at least six entries.
            for (int i = 0; i < 6; i++)
            {
                wButtons[i].GetComponent<Button>().interactable = false;
                LocksDown[i].SetActive(true);
            }

            // With MyIndexing 2, LocksUp 0 to 2 are switched on in turn, but 0 and 1 are switched
            // off again and LocksDown 1 and 2 are hidden, so LocksDown 0 and 3 to 5 stay shown.
            for (int i = 0; i <= GameLogic.MyVars.MyIndexing; i++)
            {
                LocksUp[i].SetActive(true);
                if (i >= 1)
                {
                    LocksUp[i - 1].SetActive(false);
                    LocksDown[i].SetActive(false);
                }
            }

            wButtons[GameLogic.MyVars.MyIndexing].GetComponent<Button>().interactable = true;


            for (int i = 0; i < 6; i++)
            {
                //show score up
                if (GameLogic.MyVars.CorrectCheck[i] == true)
                {
                    LocksDone[i].SetActive(true);
                    wButtons[i].GetComponent<Image>().sprite = Images_Solved[i];
                }
            }


        } //End of SetupWallButton()

    }

}
