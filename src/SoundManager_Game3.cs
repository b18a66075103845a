/*
 * Plays fixed audio clips through two AudioSources: AudioContainer for effects such as clicks,
 * drags and answer feedback, and TechSpeechContainer for spoken task and praise clips. Each method
 * assigns its clip to one source and starts it. A new call replaces whatever that source was
 * playing, while the two sources can sound at once. Other scripts reach it through the static
 * MyVars.
 */
using UnityEngine;

public class SoundManager_Game3 : MonoBehaviour
{
    /// <summary>
    /// Set only in Update, so it stays null until this component has run one frame.
    /// </summary>
    public static SoundManager_Game3 MyVars;

    public AudioSource AudioContainer;
    public AudioSource TechSpeechContainer;
    public AudioClip GoodJob_Sound;
    public AudioClip Correct_Sound;
    public AudioClip Wrong_Sound;
    public AudioClip Start_Sound;
    public AudioClip Restart_Sound;
    public AudioClip GeneralCick_Sound;
    public AudioClip MuteUnmute_Sound;
    public AudioClip Game3Task_Sound;
    public AudioClip DoctorTask_Sound;
    public AudioClip InfoTask_Sound;
    public AudioClip Drag_Sound;

    public void PlayGoodJobSound()
    {
        TechSpeechContainer.clip = GoodJob_Sound;
        TechSpeechContainer.Play();
    }

    public void PlayDragSound()
    {
        AudioContainer.clip = Drag_Sound;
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
        AudioContainer.clip = GeneralCick_Sound;
        AudioContainer.Play();
    }
    public void PlayRestartSound()
    {
        AudioContainer.clip = Restart_Sound;
        AudioContainer.Play();
    }
    public void DoctorTechSound()
    {
        TechSpeechContainer.clip = DoctorTask_Sound;
        TechSpeechContainer.Play();
    }
    public void MuteUnmuteSound()
    {
        AudioContainer.clip = MuteUnmute_Sound;
        AudioContainer.Play();
    }
    public void Task3_Sound()
    {
        TechSpeechContainer.clip = Game3Task_Sound;
        TechSpeechContainer.Play();
    }
    public void Task3Info_Sound()
    {
        TechSpeechContainer.clip = InfoTask_Sound;
        TechSpeechContainer.Play();
    }

    // Update is called once per frame
    void Update()
    {
        // Reassigned each frame rather than once at start.
        MyVars = this;
    }
}
