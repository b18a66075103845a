using UnityEngine;


/// <summary>
/// Holds the intro video state. Nothing in this class changes it.
/// </summary>
public class VideoManagerIntro : MonoBehaviour
{
    public enum Video_Mode_Intro { None, Playing, Ended };
    public Video_Mode_Intro VI_current_Mode;
    public GameObject VideoManager_Intro;


    public bool IntroEnded;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

 
}
