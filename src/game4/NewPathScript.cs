using UnityEngine;
using UnityEngine.UI;
using UMP;
using UnityEngine.Networking;

namespace game4 
{
public class NewPathScript : MonoBehaviour
{
    /// <summary>
    /// Assigned in Update, so it is null until this component's first frame.
    /// </summary>
    public static NewPathScript MyVars;
    public GameObject UMP;

    void Start()
    {
       SetPathString();   
    }

    void Update()
    {
        MyVars = this;
    }
    
    public void SetPathString ()
    {
        // Stopping first makes the new path apply to a fresh playback.
        UMP.GetComponent<UniversalMediaPlayer>().Stop();
        UMP.GetComponent<UniversalMediaPlayer>().Path="file:///"+"Intro.mp4";
        UMP.GetComponent<UniversalMediaPlayer>().Play();
    }

    
}
}
