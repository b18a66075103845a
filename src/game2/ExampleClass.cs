/*
 * Forces a 1280x720 windowed resolution on wake. After a two-second delay it loads the Game_02
 * scene asynchronously and logs once loading has finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace game2
{
    public class ExampleClass : MonoBehaviour
    {
        void Awake()
        {
            Screen.SetResolution(1280, 720, false);
        }
        void Start()
        {
            StartCoroutine("DelayC");
        }

       
        IEnumerator DelayC()
        {
            yield return new WaitForSeconds(2);



            yield return Application.LoadLevelAsync("Game_02");
		    Debug.Log("Loading complete"); 
        }

    }


}
