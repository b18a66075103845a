using System.Collections;
using UnityEngine;

/// <summary>
/// The fish scene's quiz: the boat hooks the fish on a win or lose, and continue sends the
/// background on its travel, whose end (BgTravelChecl.CheckBgTravelEnd) brings the next question.
/// </summary>
public class FishGameSceneScript : GamePlayManager
{
    public static FishGameSceneScript MyGamevars;

    public Sprite[] ModeImagesPlayer;

    public SoccerSave Save
    {
        get { return mainManager.Save; }
    }

    void Update()
    {
        MyGamevars = this;
    }

    protected override IEnumerator WinCoroutine()
    {
        Fish_GameManager.MyPublicFishValues.RunWinFunction();
        return ShowOutcome();
    }

    protected override IEnumerator LoseCoroutine()
    {
        Fish_GameManager.MyPublicFishValues.RunLoseFunction();
        return ShowOutcome();
    }

    /// <summary>
    /// Waits out the boat's hook clip, then shows the outcome on the question and the continue
    /// button.
    /// </summary>
    IEnumerator ShowOutcome()
    {
        Animator boatAnimator = Fish_GameManager.MyPublicFishValues.Fisher_Boat.GetComponent<Animator>();
        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(boatAnimator.GetCurrentAnimatorStateInfo(0).length);
        Check();
        continueButton.GetComponent<Animator>().Play("ContinueCome");
    }

    /// <summary>
    /// No fade here: the travel's end calls FadeInPanels, which brings the next question.
    /// </summary>
    protected override IEnumerator FadeOutPanels()
    {
        Fish_GameManager.MyPublicFishValues.WhateverDoContinueBtn();
        yield break;
    }
}
