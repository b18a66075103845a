/*
 * Slides an objects panel in or out on alternate calls, tracking the direction in current.
 */
using UnityEngine;

namespace game4
{
    public class ObjectsManager : MonoBehaviour
    {
        public static ObjectsManager MyVars;
        public Animator Obj_PanelAnimator;

        string[] Panel_InOutAnims = new string[2] { "Objects_InMove", "Objects_OutMove" };

        public GameObject In_Out_btn;

        /// <summary>
        /// Also the index into Panel_InOutAnims, so it must stay 0 or 1.
        /// </summary>
        public int current = 0;

        public void Obj_Panel_Move()
        {
            print(current);
            // With current at 0 it plays "Objects_InMove" and becomes 1; the next call plays
            // "Objects_OutMove" and returns it to 0.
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
}
