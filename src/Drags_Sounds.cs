/*
 * Plays the Drag_Sound clip on AudioCont, replacing whatever clip that source held.
 */
using UnityEngine;

public class Drags_Sounds : MonoBehaviour {
    public static Drags_Sounds MyVars;
    public AudioSource AudioCont;
    public AudioClip Drag_Sound;


    public void PlayDragSound()
    {
        AudioCont.clip = Drag_Sound;
        AudioCont.Play();


    }
}
