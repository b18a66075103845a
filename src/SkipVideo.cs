/*
 * On the first left mouse press, hides IntroVideo and shows IntroTask. SkipClick then stays at 1,
 * so later clicks do nothing.
 */
using UnityEngine;

public class SkipVideo : MonoBehaviour {
    public GameObject IntroVideo;
    public GameObject IntroTask;
    int SkipClick = 0;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if (Input.GetMouseButtonDown(0) == true)
        {
            if (SkipClick == 0)
            {

                IntroVideo.SetActive(false);
                IntroTask.SetActive(true);
                Debug.Log("Pressed left click.");
                SkipClick++;
            }

        }
    }
}
