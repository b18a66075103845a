/*
 * Toggles the objects panel in or out. When current is 0, the in animation plays and current
 * becomes 1; when it is 1, the out animation plays and current returns to 0.
 */
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;

public class ObjectsManager : MonoBehaviour
{

    public static ObjectsManager MyVars;
    public Animator Obj_PanelAnimator;

    private string[] Panel_InOutAnims = { "Objects_InMove", "Objects_OutMove" };

    /// <summary>
    /// Must be 0 or 1, since it indexes the two animation names directly.
    /// </summary>
    public int current;


    public GameObject In_Out_btn;




    public void Obj_Panel_Move()
    {

        print(current);

        if (current == 0)
        {
            Obj_PanelAnimator.Play(Panel_InOutAnims[current]);
            current++;
        }
        else
        {
            Obj_PanelAnimator.Play(Panel_InOutAnims[current]);
            current--;
        }
    }


    void Update()
    {
        MyVars = this;

    }


}
