using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UMP;


namespace game3
{
    /// <summary>
    /// Starts the intro clip as soon as the scene starts.
    /// </summary>
    public class NewPathScript : MonoBehaviour
    {
        public static NewPathScript MyVars;




        public GameObject UMP;

        // Start is called before the first frame update
        void Start()
        {
           






                // Runs in Start, so UMP must already hold a UniversalMediaPlayer component.
                SetPathString();
           

        }

        // Update is called once per frame
        void Update()
        {
            MyVars = this;
        }
        public void SetPathString()
        {
            UMP.GetComponent<UniversalMediaPlayer>().Stop();
            // The path is stopped before it is set and played after, so the new file is loaded
            // fresh.
            UMP.GetComponent<UniversalMediaPlayer>().Path = "file:///Intro.mp4";
            UMP.GetComponent<UniversalMediaPlayer>().Play();
        }
    }
}
