/*
 * Publishes the instance through the static MyVars in Awake. On start it points the media player
 * on the UMP object at Intro.mp4 and plays it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UMP;

namespace game2
{
    public class NewPathScript : MonoBehaviour
    {
        public static NewPathScript MyVars;




        public GameObject UMP;

        // Start is called before the first frame update
        void Start()
        {
            SetPathString();
        }

        void Awake()
        {
            MyVars = this;
        }
        public void SetPathString()
        {

            // The player is stopped, given its path and then played, so each call to this method
            // goes through the same three steps on Intro.mp4.
            UMP.GetComponent<UniversalMediaPlayer>().Stop();
            UMP.GetComponent<UniversalMediaPlayer>().Path = "file:///Intro.mp4";
            UMP.GetComponent<UniversalMediaPlayer>().Play();


        }

    }
}
