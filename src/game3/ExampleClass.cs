/*
 * Sets a 1280x720 windowed resolution and quality level 6 at startup, then waits two seconds and
 * loads the Game_03 scene asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace game3
{
    public class ExampleClass : MonoBehaviour
    {
        // Start is called before the first frame update
        void Start()
        {
            Screen.SetResolution(1280, 720, false);
            QualitySettings.SetQualityLevel(6);
            StartCoroutine("DelayC");
        }

        IEnumerator DelayC()
        {
            yield return new WaitForSeconds(2);
            // The coroutine resumes only once loading has finished, so the log line follows
            // completion.
            yield return Application.LoadLevelAsync("Game_03");
            Debug.Log("Loading complete");
        }
        
    }
}
