/*
 * Fades a CanvasGroup's alpha over one second. Start registers MyVars and fades uiElement in;
 * FadeOut runs the same coroutine toward zero. DisableUiTaskAndStart separately hides the task and
 * start objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Video;
using UMP;

public class UIFader : MonoBehaviour
{
    public static UIFader MyVars;

    public CanvasGroup uiElement;
    public GameObject uiGamePlay;
    public GameObject uiTask;
    public GameObject uiStart;
    // Start is called before the first frame update
    void Start()
    {
        // Set in Start, so MyVars is usable from the first frame on.
        MyVars = this;
        FadeIn();
    }

    public void FadeIn()
    {
        StartCoroutine(FadeCanvasGroup(uiElement, uiElement.alpha, 1, 1));
    }
    public void FadeOut()
    {
        StartCoroutine(FadeCanvasGroup(uiElement, uiElement.alpha, 0, 1));
    }
    /// <summary>
    /// Alpha follows elapsed game time, not frame count: fading from 0.4 to 1 over one second gives
    /// 0.7 after half a second.
    /// </summary>
    public IEnumerator FadeCanvasGroup(CanvasGroup cg, float start, float end, float lerpTime = 1f)
    {
        float _timeStartedLerping = Time.time;
        float timeSinceStarted = Time.time - _timeStartedLerping;
        float percentageComplete = timeSinceStarted / lerpTime;

        while (true)
        {
            timeSinceStarted = Time.time - _timeStartedLerping;
            percentageComplete = timeSinceStarted / lerpTime;

            float currentValue = Mathf.Lerp(start, end, percentageComplete);

            // Writing before the check means the final pass stores exactly end, because Lerp
            // clamps its factor at 1.
            cg.alpha = currentValue;
            if (percentageComplete >= 1) break;
            yield return new WaitForEndOfFrame();
        }
        print("done");
    }

    public void DisableUiTaskAndStart()
    {
        uiTask.SetActive(false);
        uiStart.SetActive(false);
    }
}
