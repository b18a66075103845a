using UnityEngine;
using UMP;

public class VideoTaskPrepare : MonoBehaviour {

    public static VideoTaskPrepare MyVars;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        MyVars = this;

    }

    /// <summary>
    /// Needs VideoManager_Task.MyVars, which is set only once that object's Update has run.
    /// </summary>
    public void TaskVideoPrepare()
    {
        VideoManager_Task.MyVars.LoadCurrenTaskVideo();

    }
}
