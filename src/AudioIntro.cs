/*
 * Plays the game-five title or task clip on one shared AudioSource, each call replacing the
 * current clip; MyVars is assigned every frame in Update.
 */
using UnityEngine;

public class AudioIntro : MonoBehaviour {
    public static AudioIntro MyVars;

    public AudioSource AudioContainer;
    public AudioClip Game5_Title;
    public AudioClip Task_Sound;

    public void Play_G5_Title()
    {
        AudioContainer.clip = Game5_Title;
        AudioContainer.Play();
    }

    public void Play_Task_Sound()
    {
        AudioContainer.clip = Task_Sound;
        AudioContainer.Play();
    }


    // Update is called once per frame
    void Update () {
        MyVars = this;
	}
}
