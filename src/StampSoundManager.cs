/*
 * Swaps the Stamp clip into audioSource and plays it from the start.
 */
using UnityEngine;
using UnityEngine.Audio;


public class StampSoundManager : MonoBehaviour {

    public AudioSource audioSource;
    public AudioClip Stamp;
 

    public void StampSound()
    {
        audioSource.clip = Stamp;

        audioSource.Play();
    }
}
