/*
 * Switches between the player-choice and gameplay screens and plays the door-closing animation.
 * Leaving the choice screen shows the player content, and starting the game hides that content and
 * shows the gameplay canvas.
 */
using UnityEngine;


public class StartMainGame : MonoBehaviour
{

    public GameObject Canvas_PlayerChoice;
    public GameObject Canvas_GamePlay;
    public Animator DoorManager;
    public GameObject PlayerContent;

    public void CloseDoors()
    {
        DoorManager.Play("door_close");
    }

    public void StartMainGameFunction() {
        PlayerContent.SetActive(false);
        Canvas_GamePlay.SetActive(true);
    }

    public void Canvas_PlayerChoiceDisable() {
        // All spaceships are enabled before the choice canvas is hidden.
        EnableDisableCheck.MyVars.EnableAllSpaceShips();
        Canvas_PlayerChoice.SetActive(false);
        PlayerContent.SetActive(true);
    }

}
