/*
 * Makes the object pulse without end. Start records its scale and starts the first tween.
 * StartGrow and ResetBack each tween the scale over 0.8 seconds and name the other as their
 * oncomplete callback, so the two keep calling each other.
 */
using UnityEngine;

public class ButtonAliveScript : MonoBehaviour
{
    Vector3 originalScale;
    public bool Cloop;
    void Start()
    {
        originalScale = this.gameObject.transform.localScale;
        StartGrow();
        iTween.Defaults.easeType = iTween.EaseType.linear;
    }

    public void StartGrow()
    {
        print("Grow Enter");
        // Grows each axis by a fixed 0.05 rather than by a ratio, so a scale of 1 becomes 1.05 and
        // a scale of 2 becomes 2.05.
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", originalScale.x + 0.05, "y", originalScale.y + 0.05, "z", originalScale.z + 0.05, "time", .8, "oncomplete", "ResetBack", "oncompletetarget", this.gameObject));
    }

    public void ResetBack()
    {
        print("Reset Back Enter");
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", originalScale.x, "y", originalScale.y, "z", originalScale.z, "time", .8, "oncomplete", "StartGrow", "oncompletetarget", this.gameObject));
    }
}
