/*
 * Sets up six wall buttons from GameLogic's progress. Every button is first locked under a down
 * lock, and the up lock moves along to the current index. Only the button at MyIndexing is made
 * clickable. Solved entries get the done lock and their solved sprite. The setup runs on enable
 * and again in Start, which also shows the score object after 2.6 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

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

    void Update()
    {

    }

    public void SetupWallButton()
    {

        //New Locks

        for(int x = 0; x < 6;x++)
        {
            wButtons[x].GetComponent<Button>().interactable = false;
            LocksDown[x].SetActive(true);
        }


        // Example: MyIndexing 2 leaves up lock 2 shown, hides up locks 0–1 and down locks 1–2, and
        // keeps down locks 0, 3, 4 and 5.
        for (int i = 0; i <= GameLogic.MyVars.MyIndexing; i++)
        {

            LocksUp[i].SetActive(true);

                if(i>=1)
                {
                LocksUp[i-1].SetActive(false);
                LocksDown[i].SetActive(false);
                }

           

        }

        // MyIndexing must be in 0–5, or this and the lock arrays throw.
        wButtons[GameLogic.MyVars.MyIndexing].GetComponent<Button>().interactable = true;



        // CorrectCheck needs six entries; buttons that are not solved keep their current sprite.
        for (int i = 0; i < 6;i++)
        {
            if (GameLogic.MyVars.CorrectCheck[i])
            {

                LocksDone[i].SetActive(true);
                wButtons[i].GetComponent<Image>().sprite = Images_Solved[i];
            }

        }



    }





}
