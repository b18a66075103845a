using UnityEngine;

/// <summary>
/// Makes a button pulse by scaling up 0.05 and back every 0.8 s, each tween starting the next.
/// </summary>
public class ButtonAliveScript : MonoBehaviour
{
    Vector3 temp;
    public bool Cloop;
    void Start()
    {
        // The original scale is recorded before any tween runs, so the pulse stays the same size
        // every cycle.
        temp = this.gameObject.transform.localScale;
        StartGrow();
        // Changes iTween's default ease globally; it is set after the first tween has already
        // started.
        iTween.Defaults.easeType = iTween.EaseType.linear;
    }

    public void StartGrow()
    {
        print("Grow Enter");
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", temp.x + 0.05, "y", temp.y + 0.05, "z", temp.z + 0.05, "time", .8, "oncomplete", "ResetBack", "oncompletetarget", this.gameObject));
    }

    public void ResetBack()
    {
        print("Reset Back Enter");
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", temp.x, "y", temp.y, "z", temp.z, "time", .8, "oncomplete", "StartGrow", "oncompletetarget", this.gameObject));
    }
}
