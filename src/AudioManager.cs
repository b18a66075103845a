/*
 * Plays one-shot interface and game sounds through a single AudioSource. Each public method
 * assigns its own clip to AudioContainer and restarts playback, so only one of these sounds plays
 * at a time and a new call cuts off the previous one. Other code can reach the instance through
 * the static myAudio field once Update has run.
 */
using UnityEngine;



public class AudioManager : MonoBehaviour
{

    /// <summary>
    /// Set to this instance on every frame in Update, so it stays null until this component's first
    /// Update; with several instances it holds whichever one updated last.
    /// </summary>
    public static AudioManager myAudio;

    public AudioSource AudioContainer;

    //Types of Audio
    public AudioClip Click_Sound;
    public AudioClip Start_Sound;

    public AudioClip ChooseVideo_Sound;
    public AudioClip CorrectAnswer_Sound;


    public AudioClip GameOver_Sound;
    public AudioClip looseLife_Sound;
    public AudioClip Restart_Sound;

    public AudioClip YouWin_Sound;

    public AudioClip GeneralClick_Sound;
    public AudioClip WallPanel_Sound;

    #region Variables
    void Update()
    {

        myAudio = this;

    }




    #endregion Variables
    #region Functions
    public void ClickPlay()
    {
        // Swapping the clip before Play is what selects the sound; every other method here repeats
        // this pattern with its own clip field.
        AudioContainer.clip = Click_Sound;
        AudioContainer.Play();
    }


    public void StartPlay()
    {
        AudioContainer.clip = Start_Sound;
        AudioContainer.Play();
    }

    public void ChoiceVideoPlay()
    {
        AudioContainer.clip = ChooseVideo_Sound;
        AudioContainer.Play();
    }



    public void CorrectPlay()
    {
        AudioContainer.clip = CorrectAnswer_Sound;
        AudioContainer.Play();
    }


    public void GameOverPlay()
    {
        AudioContainer.clip = GameOver_Sound;
        AudioContainer.Play();
    }


    public void LooseLifePlay()
    {
        AudioContainer.clip = looseLife_Sound;
        AudioContainer.Play();
    }

    public void RestartPlay()
    {
        AudioContainer.clip = Restart_Sound;
        AudioContainer.Play();
    }


    public void YouWinPlay()
    {
        AudioContainer.clip = YouWin_Sound;
        AudioContainer.Play();
    }

    public void GeneralClickPlay()
    {
        AudioContainer.clip = GeneralClick_Sound;
        AudioContainer.Play();
    }

    public void WallPanelPlay()
    {
        AudioContainer.clip = WallPanel_Sound;
        AudioContainer.Play();
    }

    #endregion Functions

}
