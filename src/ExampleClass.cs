using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExampleClass : MonoBehaviour
{
    void Awake()
    {
        // Forces a 1280x720 windowed resolution before any Start runs.
        Screen.SetResolution(1280, 720, false);
    }

    void Start()
    {
        StartCoroutine("DelayC"); //Fire off the delayed scene load coroutine on start
    }

    IEnumerator DelayC() 
    {
        //Wait for 5 seconds
        yield return new WaitForSeconds(5);
        // Loads the "Game_01" scene five seconds after start; the name must match a scene in the
        // build settings.
        yield return SceneManager.LoadSceneAsync("Game_01");
        Debug.Log("Loading complete");
       
    }


}
