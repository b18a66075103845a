/*
 * Plays a laugh clip at start, then after 3 s switches AudioContainer to the game-over clip, which
 * cuts off the first clip if it is still playing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Game0verAudio : MonoBehaviour {

    public static Game0verAudio MyVars;

    public AudioSource AudioContainer;
    public AudioClip Mouhaha_Sound;
    public AudioClip GameOver_Sound;
    // Use this for initialization
    void Start () {
        AudioContainer.clip = Mouhaha_Sound;
        AudioContainer.Play();
        StartCoroutine("PanelWakeUp");
    }
	
	// Update is called once per frame
	void Update () {
        MyVars = this;
	}

    IEnumerator PanelWakeUp()
    {
        yield return new WaitForSeconds(3f);
        AudioContainer.clip = GameOver_Sound;
        AudioContainer.Play();
    }
}
