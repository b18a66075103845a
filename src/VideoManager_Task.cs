/*
 * Plays the task video for the current VidIndex from a path built on DEFAULT_PATH; for example,
 * VidIndex 1 gives ".../Task_Video/1.mp4". When the video ends, OnEndVideo stops it and hands
 * control to the navigation screen for gameplay.
 */
using UnityEngine;

using UMP;

public class VideoManager_Task : MonoBehaviour {

    public static VideoManager_Task MyVars;
    public int VidIndex;

    public GameObject UMP_VideoTask;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        MyVars = this;

    }

    public void LoadCurrenTaskVideo()
    {

        UMP_VideoTask.GetComponent<UniversalMediaPlayer>().Path = MainSettings.Instance.DEFAULT_PATH + "/Lesson10/GameAssets/Game_02/Task_Video/" + VidIndex + ".mp4";
        // Stops the player before playing so that the newly assigned path starts from the
        // beginning.
        UMP_VideoTask.GetComponent<UniversalMediaPlayer>().Stop();
        UMP_VideoTask.GetComponent<UniversalMediaPlayer>().Play();
        print("playing");
    }

    public void OnEndVideo()
    {
        UMP_VideoTask.GetComponent<UniversalMediaPlayer>().Stop();
        Navigation_Game_02.MyVars.GoTo_Game_Play();
       

     }
}
