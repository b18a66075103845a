/*
 * Plays the correct and try-again voice lines on their own AudioSource, separate from the effects
 * source, so speech and effects can overlap; MyVars is refreshed each frame.
 */
using UnityEngine;

public class Game_02_TechSound : MonoBehaviour
{
    public static Game_02_TechSound MyVars;
    public AudioSource GoodJob_TryAgain_Container;

    public AudioClip GoodJob_Sound;
    public AudioClip TryAgain_Sound;
    
   


    public void GoodJobSound()
    {
        GoodJob_TryAgain_Container.clip = GoodJob_Sound;
        GoodJob_TryAgain_Container.Play();

    }
    public void TryAgainSound()
    {
        GoodJob_TryAgain_Container.clip = TryAgain_Sound;
        GoodJob_TryAgain_Container.Play();

    }


    void Start()
    {

    }

    void Update()
    {
        MyVars = this;
    }
}
