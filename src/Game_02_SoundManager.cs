/*
 * Plays effect clips through one shared AudioSource. Each method swaps the clip and restarts
 * playback, so a new effect cuts off the one before it. MyVars is set in Update, so it is
 * available only after this object's first frame.
 */
using UnityEngine;

public class Game_02_SoundManager : MonoBehaviour
{
    public static Game_02_SoundManager MyVars;
    public AudioSource AudioContainer;

    public AudioClip Correct_Sound;
    public AudioClip Wrong_Sound;
    public AudioClip Start_Sound;
    public AudioClip Restart_Sound;
    public AudioClip ChooseTask_Sound;
    public AudioClip GeneralCick_Sound;
    public AudioClip MuteUnmute_Sound;

    public AudioClip Task_Sound;

    

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        MyVars = this;
    }

    /// <summary>
    /// Game02_GameLogic calls this together with the voice line on the separate TechSound source,
    /// so both sound at once.
    /// </summary>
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
        AudioContainer.clip = GeneralCick_Sound;
        AudioContainer.Play();


    }

    public void PlayRestartSound()
    {
        AudioContainer.clip = Restart_Sound;
        AudioContainer.Play();

    }

    public void ChooseTaskSound()
    {
        AudioContainer.clip = ChooseTask_Sound;
        AudioContainer.Play();

    }


    public void MuteUnmuteSound()
    {
        AudioContainer.clip = MuteUnmute_Sound;
        AudioContainer.Play();
    }

    public void TaskSoundPlay()
    {
        AudioContainer.clip = Task_Sound;
        AudioContainer.Play();

    }
}
