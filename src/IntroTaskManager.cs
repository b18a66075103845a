/*
 * Plays the intro's flip, flop and start-button sounds on one AudioSource. Each one replaces the
 * clip and so cuts off any sound in progress. It also forwards two task sounds to
 * SoundManager_Game3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class IntroTaskManager : MonoBehaviour
{
    public static IntroTaskManager MyVars;
    public AudioSource AudioContainer;
    public AudioClip Flip_Sound;
    public AudioClip Flop_Sound;
    public AudioClip Start_btn_Sound;


    public void PlayFlip()
    {
        AudioContainer.clip = Flip_Sound;
        AudioContainer.Play();
    }
    public void PlayFlop()
    {
        AudioContainer.clip = Flop_Sound;
        AudioContainer.Play();
    }
    public void PlayStart_btn()
    {
        AudioContainer.clip = Start_btn_Sound;
        AudioContainer.Play();
    }
    public void PlayGame3_Sound()
    {
        SoundManager_Game3.MyVars.Task3_Sound();
    }
    public void PlayTask_Sound()
    {
        SoundManager_Game3.MyVars.DoctorTechSound();
    }
}
