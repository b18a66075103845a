/*
 * Lets other scripts toggle Papyrus_btn's interactable flag through MyVars, which is null before
 * the first Update.
 */
using UnityEngine;
using UnityEngine.UI;
public class PapyrusTrueFalse : MonoBehaviour {

    public static PapyrusTrueFalse MyVars;

    public Button Papyrus_btn;
    void Update()
    {
        MyVars = this;
    }

    public void Papyrus_btn_Disable()
    {
        Papyrus_btn.interactable = false;
    }
    public void Papyr_btn_Enable()
    {
        Papyrus_btn.interactable = true;
    }
}
