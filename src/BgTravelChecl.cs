/*
 * Finishes a background trip by restarting the game animations and fading the panels back in. The
 * static handle is set each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BgTravelChecl : MonoBehaviour
{
    public static BgTravelChecl BgTravelVars;
    
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        BgTravelVars = this;
    }

    public void CheckBgTravelEnd() {
        Fish_GameManager.MyPublicFishValues.NextBgTravelLoaded();
        FishGameSceneScript.MyGamevars.FadeInPanels();
    }
    
    public void ResetBGToInitialX() {
        // Puts the animator back in its idle state before finishing the trip.
        gameObject.GetComponent<Animator>().Play("Question_1_Idle");
        CheckBgTravelEnd();
    }
}
