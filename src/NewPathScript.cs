using UnityEngine;
using UMP;

/// <summary>
/// Points the media player at the intro clip under the configured default path.
/// </summary>
public class NewPathScript : MonoBehaviour
{
    public static NewPathScript MyVars;
    public GameObject UMP;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        MyVars = this;
    }

    public void SetPathString()
    {
        // The player is stopped before the path changes, then started on the new file.
        this.UMP.GetComponent<UniversalMediaPlayer>().Stop();
        this.UMP.GetComponent<UniversalMediaPlayer>().Path = MainSettings.Instance.DEFAULT_PATH+"/Lesson2/GameAssets/Intro.mp4";
        this.UMP.GetComponent<UniversalMediaPlayer>().Play();
    }
}
