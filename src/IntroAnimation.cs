/*
 * Starts the ribbon animation and plays the task and stamp sounds on two separate AudioSources, so
 * the stamp can sound over the task clip; MyVars is assigned each frame.
 */
using UnityEngine;

public class IntroAnimation : MonoBehaviour
{
    public static IntroAnimation MyVars;

    public AudioSource MyTask;
    public AudioClip TaskClip;
    
    public AudioSource AudioStamp;
    public AudioClip Stamp_Sound;

    public Animator RibbonAnim;
    // Start is called before the first frame update

    void Start()
    {

        
    }

    public void PLayTask()
        
    {
        RibbonAnim.Play("SpoolAnim");
    }

    public void PlayTaskSound()
    {
        MyTask.clip = TaskClip;
        MyTask.Play();

    }
    public void PlayStampSound()
    {
        AudioStamp.clip = Stamp_Sound;
        AudioStamp.Play();

    }



    void Update()
    {
        MyVars = this;
    }
}
