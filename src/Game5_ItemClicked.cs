/*
 * Handles a click on a task item in the scene. It checks the shared game logic and does nothing
 * while the task panel is paused. Otherwise it hides the item's orb, reports the item's number to
 * CheckMe, and turns off the item's collider so the item can't be clicked again.
 */
using UnityEngine;

public class Game5_ItemClicked : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
     
    }

    public void OnMouseDown()
    {
        if (!Game_05_GameLogic.MyVars.GamePanelPaused)
        {
            // The orb is found by name, so an item named X needs an active object named "XMyOrb".
            GameObject orb = GameObject.Find(gameObject.name + "MyOrb");
            string[] words = gameObject.name.Split('_');
            // The item number is the text after the first underscore, so "Item_2" reports 2. A
            // name with no underscore, or a non-numeric second part, makes Split or Parse throw.
            Game_05_GameLogic.MyVars.CheckMe(int.Parse(words[1]));

            orb.SetActive(false);
            // CheckMe only starts the animation coroutine, which yields before it changes Tindex,
            // so these indices still name the step that was just clicked.
            if(Game_05_GameLogic.MyVars.Qindex == 0 && Game_05_GameLogic.MyVars.Tindex == 0)
            {
                if (gameObject.GetComponent<MeshCollider>())
                {
                    gameObject.GetComponent<MeshCollider>().enabled = false;
                }
                
            }
            else
            {
                gameObject.GetComponent<BoxCollider>().enabled = false;
            }

            // For the fourth task (index 3), a click at step 1 or step 2 hides the first
            // after-action object of that task again.
            if (Game_05_GameLogic.MyVars.Qindex == 3 && Game_05_GameLogic.MyVars.Tindex == 2)
            {
                Game_05_GameLogic.MyVars.dictionary_3D_After_Action[3][0].SetActive(false);
            }
            if (Game_05_GameLogic.MyVars.Qindex == 3 && Game_05_GameLogic.MyVars.Tindex == 1)
            {
                Game_05_GameLogic.MyVars.dictionary_3D_After_Action[3][0].SetActive(false);
            }
        }
        else
        {
            print("panel opened no click");
        }
    }
}
