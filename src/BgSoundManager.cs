/*
 * Controls background music on one AudioSource: play and pause both reassign BgSound first, stop
 * halts the source, and MyVars is set to this instance on each frame in Update.
 */
using UnityEngine;

public class BgSoundManager : MonoBehaviour
{

    public static BgSoundManager MyVars;

    public AudioSource BgSource;

    public AudioClip BgSound;

    #region Main function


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

    public void BgSound_VolumeStop()
    {
        BgSource.Stop();

    }

    #endregion




    void Update()

    {

        MyVars = this;


    }

}
