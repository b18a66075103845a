/*
 * Keeps PlayBtn non-interactable from Start until DisableAnimatorG is called, and republishes this
 * instance through static MyVars every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisableAnimator1 : MonoBehaviour {

    public static DisableAnimator1 MyVars;

    public Button PlayBtn;

	void Start () {

        print("hello il will disable button 2");

        PlayBtn.interactable = false;
	}

    void Update()
    {
        MyVars = this;

    }

    public void DisableAnimatorG()
    {
        PlayBtn.interactable = true;
    }

}
