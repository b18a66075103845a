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
        return ShowOutcomeAfter(Fish_GameManager.MyPublicFishValues.Fisher_Boat.GetComponent<Animator>());
    }

    protected override IEnumerator LoseCoroutine()
    {
        Fish_GameManager.MyPublicFishValues.RunLoseFunction();
        return ShowOutcomeAfter(Fish_GameManager.MyPublicFishValues.Fisher_Boat.GetComponent<Animator>());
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
