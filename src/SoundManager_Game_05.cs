/*
 * Plays the game's short sounds. Each method loads one clip into one of two AudioSources and plays
 * it, cutting off whatever that source was playing. Effects go through AudioContainer, while
 * PlayGoodJobSound and Task5_Sound use TechSpeechContainer, so one of those can sound over an
 * effect. MyVars is set in every Update and stays null until the first frame.
 */
using UnityEngine;

public class SoundManager_Game_05 : MonoBehaviour
{
    public static SoundManager_Game_05 MyVars;
    public AudioSource AudioContainer;
    public AudioSource TechSpeechContainer;

    public AudioClip GoodJob_Sound;
    public AudioClip Correct_Sound;
    public AudioClip Wrong_Sound;
    public AudioClip Start_Sound;
    public AudioClip Restart_Sound;
    public AudioClip GeneralCick_Sound;
    public AudioClip MuteUnmute_Sound;

    public AudioClip Game5Task_Sound;
    public AudioClip Task_Sound;
    public AudioClip InfoTask_Sound;
    public AudioClip Collect_Sound;

    public void PlayGoodJobSound()
    {
        // Uses the second source, so this clip doesn't cut off an effect playing on
        // AudioContainer.
        TechSpeechContainer.clip = GoodJob_Sound;
        TechSpeechContainer.Play();
    }
    public void PlayCollectSound()
    {
        AudioContainer.clip = Collect_Sound;
        AudioContainer.Play();
    }
    public void PlayTheCorrectSound()
    {
        // Game_05_GameLogic calls this on a right answer and the wrong-sound method below on a
        // miss, so both share AudioContainer and the later call cuts off the earlier one.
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
        AudioContainer.clip = GeneralCick_Sound;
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

    public void Task5_Sound()
    {
        TechSpeechContainer.clip = Game5Task_Sound;
        TechSpeechContainer.Play();
    }

    void Update()
    {
        // Reassigned every frame, so calls through the static before the first Update find null.
        MyVars = this;
    }
}
