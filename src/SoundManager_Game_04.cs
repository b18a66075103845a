/*
 * Plays fixed clips on two audio sources. GoodJob_Sound, Game4Task_Sound and Task_Sound go to
 * TechSpeechContainer; the rest go to AudioContainer. Every method swaps the source's clip and
 * calls Play, so a new call cuts off whatever that source was playing. Clips on the two different
 * sources can sound at the same time.
 */
using UnityEngine;

public class SoundManager_Game_04 : MonoBehaviour {

    public static SoundManager_Game_04 MyVars;
    /// <summary>
    /// Shared by every clip except the three routed to TechSpeechContainer.
    /// </summary>
    public AudioSource AudioContainer;
    public AudioSource TechSpeechContainer;


    public AudioClip GoodJob_Sound;
    public AudioClip Correct_Sound;
    public AudioClip Wrong_Sound;
    public AudioClip Start_Sound;
    public AudioClip Restart_Sound;
    public AudioClip Cick_Sound;
    public AudioClip MuteUnmute_Sound;
    public AudioClip Game4Task_Sound;
    public AudioClip Task_Sound;
    public AudioClip InfoTask_Sound;
    public AudioClip Play_Sound;


    public void PlayGoodJobSound()
    {
        TechSpeechContainer.clip = GoodJob_Sound;
        TechSpeechContainer.Play();
    }
    public void PlaySound()
    {
        AudioContainer.clip = Play_Sound;
        AudioContainer.Play();
    }
    public void PlayTheCorrectSound()
	{
        AudioContainer.clip = Correct_Sound;
        AudioContainer.Play();
	}
    public void PlayTheWrongSound()
	{
        AudioContainer.clip = Wrong_Sound;
        AudioContainer.Play();
	}
    public void PlayStartSound()
	{
        AudioContainer.clip = Start_Sound;
        AudioContainer.Play();
	}
    public void ClickSound()
	{
        AudioContainer.clip = Cick_Sound;
        AudioContainer.Play();
	}
    public void PlayRestartSound()
	{
        AudioContainer.clip = Restart_Sound;
        AudioContainer.Play();
	}

    public void MuteUnmuteSound()
	{
        AudioContainer.clip = MuteUnmute_Sound;
        AudioContainer.Play();
	}
    public void Game4_Sound()

    {
        TechSpeechContainer.clip = Game4Task_Sound;
        TechSpeechContainer.Play();
    }
    public void Title_Sound()
    {
        TechSpeechContainer.clip = Task_Sound;
        TechSpeechContainer.Play();

    }
    /// <summary>
    /// MyVars is refreshed each frame, so it is null until this component's first Update.
    /// </summary>
    void Update () {
        MyVars = this;
    }
}
