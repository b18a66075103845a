/*
 * Plays, pauses or stops one background clip on a single AudioSource, and exposes the instance
 * through MyVars, which is set each frame.
 */
using UnityEngine;

public class BgSoundManager_02 : MonoBehaviour
{
    public static BgSoundManager_02 MyVars;
    public AudioSource BgSource;
    public AudioClip BgSound;




    public void BgSound_Play()
    {
        BgSource.clip = BgSound;
        BgSource.Play();
    }

    public void BgSound_Pause()
    {
        BgSource.clip = BgSound;
        BgSource.Pause();
    }

    public void BgSound_Stop()
    {
        BgSource.Stop();
    }

    void Update()
    {
        MyVars = this;
    }

}
