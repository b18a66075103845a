/*
 * Plays the witness narration clip chosen by Suspect_Manager's solved counter and locks the play
 * button for the clip's length. When the clip ends, the button is unlocked and the cover object is
 * hidden. ShowTask also turns on the light and swaps the bubble objects for that same duration.
 * The static MyVars reference is refreshed every frame so other scripts reach the live instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Audio_Witness : MonoBehaviour
{
    public static Audio_Witness MyVars;

    public AudioSource NarrativeWitness;

    public AudioClip[] NarrativeClips;
    public AudioClip[] NarrativeClips_O;

    public Button MyPlayBTN;

    public GameObject CoverBtn;

    public float duarationClip;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // MyVars is assigned in Update, not Start, so other scripts calling through it before this
        // object's first frame find it null.
        MyVars = this;
    }


    public void PlayNarrativeClip()
    {

        print("ΓΙΑ ΣΟΛΒΕ ΨΟΘΝΤΕΡ" + Suspect_Manager.MyVars.Solved_Counter);

        MyPlayBTN.interactable = false;

        // Solved_Counter indexes NarrativeClips directly, so it must stay below the array length;
        // a counter of 2 plays the third clip.
        NarrativeWitness.clip = NarrativeClips[Suspect_Manager.MyVars.Solved_Counter];
        NarrativeWitness.Play();

        // ShowTask reads this value right after this call to time TurnOffTheLights, so it must be
        // set before returning.
        duarationClip = NarrativeWitness.clip.length;

        // Started by name so StopNarrative can stop it with the same string.
        StartCoroutine("RenableBTN");
    }

    IEnumerator RenableBTN()
    {
       
        yield return new WaitForSeconds(duarationClip);
        MyPlayBTN.interactable = true;
       
        CoverBtn.SetActive(false);
        print("ffff enable suspect buttons audio" + Suspect_Manager.MyVars.Solved_Counter);
       
    }

    public void StopNarrative()
    {
        NarrativeWitness.Stop();
        // Stopping the coroutine also skips its re-enable step, so the button and CoverBtn stay as
        // they are until NarrativeBtnsOpened or another clip.
        StopCoroutine("RenableBTN");
    }

    public void NarrativeBtnsOpened()
    {
        MyPlayBTN.interactable = true;
    }
    public void NarrativeBtnsClosed()
    {
        MyPlayBTN.interactable = false;
    }


    IEnumerator TurnOffTheLights(float duarationClip)
    {
       
        yield return new WaitForSeconds(duarationClip);


        Navigation_Game_02.MyVars.Light_.SetActive(false);
        Navigation_Game_02.MyVars.BubbleTak.SetActive(false);
        Navigation_Game_02.MyVars.BubbleButton.SetActive(true);
    }

    public void ShowTask()
    {
        Navigation_Game_02.MyVars.Light_.SetActive(true);
        PlayNarrativeClip();
        Navigation_Game_02.MyVars.BubbleTak.SetActive(true);
        Navigation_Game_02.MyVars.BubbleButton.SetActive(false);
        // duarationClip was just set by PlayNarrativeClip, so the light and bubble switch back
        // when the clip ends.
        StartCoroutine("TurnOffTheLights", duarationClip);

    }

}
