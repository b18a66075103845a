/*
 * Sets this Image to the player picture chosen by the saved selection index. Instance is set in
 * Awake, so it is ready before any Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class DynamicPlayer : MonoBehaviour
{
    public static DynamicPlayer Instance;

    void Awake()
    {
        Instance = this;
    }

    public void SetPlayer()
    {
        gameObject.GetComponent<Image>().sprite = FishGameSceneScript.MyGamevars.ModeImagesPlayer[FishGameSceneScript.MyGamevars.Save.playerSelected];
    }
}
