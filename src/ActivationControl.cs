using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Enters the top and bottom bars and resets the heart colours.
/// </summary>
public class ActivationControl : MonoBehaviour
{
    //Top -  Bottom bars

    public Animator Panels;
    public GameObject[] Hearts;

    //end












    // Start is called before the first frame update
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {

    }

    public void PanelsEnter()
    {
        Panels.Play("PanelsTopBotEntrance");
    }

    public void EnterScorePanel()
    {
        Panels.Play("ScorePanelAnim");
    }


    /// <summary>
    /// Assumes at least three hearts and sets each one fully opaque white.
    /// </summary>
    public void LivesColor()
    {
        for (int i = 0; i < 3; i++)
        {
            Hearts[i].GetComponent<RawImage>().color = new Color32(255, 255, 255, 255);
        }
    }


}
