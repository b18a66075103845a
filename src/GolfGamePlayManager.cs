/*
 * Runs the golf win and lose sequences for the selected player. Each sequence swaps the idle
 * camera for a follow camera and plays the numbered shot animation. It then switches to a win or
 * lose camera, calls Check, plays the result animation and brings in the continue button. Every
 * camera array and GamePlayPlayers is indexed by Save.playerSelected. FadeOutPanels puts back the
 * follow camera position, the idle animation and the idle camera, so the next shot starts from the
 * same setup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GolfGamePlayManager : GamePlayManager
{
    public GameObject[] MyIdleCameras;

    public GameObject[] MyWinCameras;
    public GameObject[] MyLoseCameras;
    public GameObject[] MyFollowCameras;

    /// <summary>
    /// Holds one start position per follow camera, so MyFollowCameras can have at most two entries.
    /// </summary>
    private Vector3[] MyFollowStartingPos = new Vector3[2];

    public bool AllowHoleSoundPlay;

    void Start()
    {
        for (int i = 0; i < MyFollowCameras.Length; i++)
        {
            MyFollowStartingPos[i] = MyFollowCameras[i].transform.localPosition;
        }
    }

    protected override IEnumerator WinCoroutine()
    {
        // Re-enables the single hole sound and effect in BallVFX for this shot.
        AllowHoleSoundPlay = true;
        MyIdleCameras[mainManager.Save.playerSelected].SetActive(false);
        MyFollowCameras[mainManager.Save.playerSelected].SetActive(true);
        MyFollowCameras[mainManager.Save.playerSelected].GetComponent<FollowTarget>().FollowTarg = true;
        Animator myAnimator = mainManager.GamePlayPlayers[mainManager.Save.playerSelected].GetComponent<Animator>();
        myAnimator.StopPlayback();
        // For example, with CurrentPlayingAnimationNumber 2 this plays the "Shot_Win_2" state.
        myAnimator.Play("Shot_Win_" + CurrentPlayingAnimationNumber.ToString());
        // Waiting a frame lets the Animator enter the new state, so the length read next is the
        // shot clip's length and not the previous state's.
        yield return new WaitForEndOfFrame();

        yield return new WaitForSeconds(myAnimator.GetCurrentAnimatorStateInfo(0).length);
        // Following stops before the camera is hidden, and FadeOutPanels later returns it to its
        // start position.
        MyFollowCameras[mainManager.Save.playerSelected].GetComponent<FollowTarget>().FollowTarg = false;
        MyFollowCameras[mainManager.Save.playerSelected].SetActive(false);
        MyWinCameras[mainManager.Save.playerSelected].SetActive(true);
        Check();

        myAnimator.Play("Win");
        yield return new WaitForSeconds(1.2f);
        MyWinCameras[mainManager.Save.playerSelected].SetActive(true);
        continueButton.GetComponent<Animator>().Play("ContinueCome");



    }



    protected override IEnumerator LoseCoroutine()
    {
        AllowHoleSoundPlay = true;
        MyIdleCameras[mainManager.Save.playerSelected].SetActive(false);
        MyFollowCameras[mainManager.Save.playerSelected].SetActive(true);
        MyFollowCameras[mainManager.Save.playerSelected].GetComponent<FollowTarget>().FollowTarg = true;
        Animator myAnimator = mainManager.GamePlayPlayers[mainManager.Save.playerSelected].GetComponent<Animator>();
        myAnimator.StopPlayback();
        myAnimator.Play("Shot_Lose_" + CurrentPlayingAnimationNumber.ToString());
        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(myAnimator.GetCurrentAnimatorStateInfo(0).length);
        MyLoseCameras[mainManager.Save.playerSelected].SetActive(true);
        MyFollowCameras[mainManager.Save.playerSelected].SetActive(false);
        Check();

        myAnimator.Play("Lose");
        yield return new WaitForSeconds(4);
        continueButton.GetComponent<Animator>().Play("ContinueCome");
    }// IEnumerator

    protected override IEnumerator FadeOutPanels()
    {
        // The base fade runs alongside this one, and the camera reset happens one second after it
        // starts.
        StartCoroutine(base.FadeOutPanels());
        yield return new WaitForSeconds(1f);
        // Returns the follow camera to the local position recorded in Start, undoing its movement
        // during the shot.
        MyFollowCameras[mainManager.Save.playerSelected].transform.localPosition = MyFollowStartingPos[mainManager.Save.playerSelected];
        mainManager.GamePlayPlayers[mainManager.Save.playerSelected].GetComponent<Animator>().Play("idle");
        MyIdleCameras[mainManager.Save.playerSelected].SetActive(true);
        MyFollowCameras[mainManager.Save.playerSelected].SetActive(false);
        MyWinCameras[mainManager.Save.playerSelected].SetActive(false);
        MyLoseCameras[mainManager.Save.playerSelected].SetActive(false);
    }
}
