/*
 * Runs the start screen, where the player picks a character and presses start. Start hooks up the
 * button and disables the button of the player already selected. The start coroutine plays the
 * ball transition and waits one second. It then switches canvases, players and cameras over to
 * gameplay and fades the panels in. The player choice is kept in MainManager.Save.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StartManager : MonoBehaviour
{

    //Buttons
    public Button startBtn;

    //Aniamtions
    public GameObject Ball;

    //Start Scene Animators
    public GameObject[] playerSelectionBtns;

    MainManager mainManager;


    //Mode Player
    public int ModePlayerValue;

    void Start()
    {
        mainManager = GetComponentInParent<MainManager>();
        startBtn.onClick.AddListener(StartBtnClick);
        DeactivateSelectedPlayerBtn();
    }

    void StartBtnClick()
    {
        StartCoroutine(StartBtnClickCoroutine());
    }

    IEnumerator StartBtnClickCoroutine()
    {
        Ball.GetComponent<Animator>().Play("Ball_Transition");
        yield return new WaitForSeconds(1f);
        mainManager.CanvasStart.SetActive(false);
        mainManager.CanvasGamePlay.SetActive(true);

        mainManager.GetComponentInChildren<GamePlayManager>().FadeInPanels();
        foreach (var item in mainManager.SelectionPlayers)
        {
            item.SetActive(false);
        }

        for (int i = 0; i < mainManager.GamePlayPlayers.Length; i++)
        {
            mainManager.GamePlayPlayers[i].SetActive(i == mainManager.Save.playerSelected);
        }

        mainManager.StartSceneCamera.SetActive(false);
        mainManager.GamePlaySceneCamera.SetActive(true);
        // Marks the save as in gameplay, so on a later load checkGameState skips the intro and
        // resumes here.
        mainManager.Save.gamePlayState = true;

        // Attempts are counted once, on the first start of this save.
        if (mainManager.Save.firstPlay)
        {
            mainManager.activityData.attempts++;
            mainManager.Save.firstPlay = false;
        }
    }

    void DeactivateSelectedPlayerBtn()
    {
        for (int i = 0; i < playerSelectionBtns.Length; i++)
        {
            // Only the button of the currently selected player is disabled, so it can't be picked
            // again.
            playerSelectionBtns[i].GetComponent<Button>().interactable = (i != mainManager.Save.playerSelected);
        }
    }

    /// <summary>
    /// Receives the chosen player index k; it shows that selection player, stores k in the save and
    /// refreshes the buttons.
    /// </summary>
    public void ModeSelection(int k)
    {
        for (int i = 0; i < mainManager.SelectionPlayers.Length; i++)
        {
            mainManager.SelectionPlayers[i].SetActive(i == k);
        }
        ModePlayerValue = k;
        mainManager.Save.playerSelected = k;
        DeactivateSelectedPlayerBtn();

    }
}
