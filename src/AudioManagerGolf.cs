using UnityEngine;

/// <summary>
/// Plays the golf ball's sounds through a single source, so each new clip cuts off the one playing.
/// </summary>
public class AudioManagerGolf : MonoBehaviour
{
    public static AudioManagerGolf MyVars;

    public AudioSource AudioContainer;

    public AudioClip Ball1_Sound;
    public AudioClip Ball_In_Sound;

    void Update()
    {
        MyVars = this;
    }

    public void Ball1_Play()
    {
        AudioContainer.clip = Ball1_Sound;
        AudioContainer.Play();
    }

    public void Ball_In_Play()
    {
        AudioContainer.clip = Ball_In_Sound;
        AudioContainer.Play();
    }
}
