/*
 * Toggles an objects panel in and out by alternating between two Animator states, with current as
 * the index of the next animation to play. The static MyVars reference is refreshed every frame.
 */
using UnityEngine;

using UnityEngine.UI;
using Random = UnityEngine.Random;

using System;

using UnityEngine.SceneManagement;

using UB;


namespace game2
{
    public class ObjectsManager : MonoBehaviour
    {
        public static ObjectsManager MyVars;

        public Animator Obj_PanelAnimator;

        private string[] Panel_InOutAnims = { "Objects_InMove", "Objects_OutMove" };

        /// <summary>
        /// When changed only through Obj_Panel_Move it stays 0 or 1. At 0 the in animation plays
        /// and it becomes 1; at 1 the out animation plays and it becomes 0.
        /// </summary>
        public int current = 0;

        public GameObject In_Out_btn;

        public void Obj_Panel_Move()
        {

            print(current);
            

            

            if (current == 0)
            {
                

                Obj_PanelAnimator.Play(Panel_InOutAnims[current]);

                

                current = current + 1;
            }
            else
            {
                

                Obj_PanelAnimator.Play(Panel_InOutAnims[current]);

                current = current - 1;
            }
        }
        // Update is called once per frame
        void Update()
        {
            MyVars = this;
        }

        


    }

}
