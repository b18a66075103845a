using UnityEngine;

/// <summary>
/// Button component whose public methods forward clicks to the scene's navigation and sound
/// singletons through their MyVars instances.
/// </summary>
public class TaskButton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void TaskButton_videoManager()
    {
        // Requires Navigation_Game_02.MyVars to be set before any click, otherwise this call
        // throws.
        Navigation_Game_02.MyVars.Task_Button_Video_Manager();
    }

    public void TaskSound_Play()
    {
        Game_02_SoundManager.MyVars.TaskSoundPlay();
    }
}
