/*
 * Drives the character choice screen. Each choice method shows the avatar image and puts that
 * character's sprite into two avatar images. It greys out the chosen button and re-enables the
 * other, reports the choice to Game_05_Navigation, and unlocks the Start button.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectedPlayer_5 : MonoBehaviour
{
    public GameObject DanielBtn;
    public GameObject VickyBtn;
    public GameObject Avatar_img;
    public GameObject StartBtn;

    public Sprite[] MyPlayersAvatar;
    public Image[] CurrentSprite;

    public GameObject ImgContainer;

    public void DanielChoiceFunction()
    {
        Avatar_img.SetActive(true);
        // Fills only the first two entries of CurrentSprite, using sprite 0 for
        // DanielChoiceFunction and sprite 1 for VickyChoiceFunction.
        for (int i = 0; i < 2; i++)
        {
            CurrentSprite[i].sprite = MyPlayersAvatar[0];
        }
        // Disabling the chosen button and enabling the other lets the player switch characters but
        // not pick the same one twice.
        DanielBtn.GetComponent<Button>().interactable = false;
        VickyBtn.GetComponent<Button>().interactable = true;
        Game_05_Navigation.MyVars.DanielSelected();
        // The Start button is only unlocked once a character has been chosen.
        StartBtn.GetComponent<Button>().interactable = true;
    }

    public void VickyChoiceFunction()
    {
        Avatar_img.SetActive(true);
        for (int i = 0; i < 2; i++)
        {
            CurrentSprite[i].sprite = MyPlayersAvatar[1];
        }
        VickyBtn.GetComponent<Button>().interactable = false;
        DanielBtn.GetComponent<Button>().interactable = true;
        Game_05_Navigation.MyVars.VickySelected();
        StartBtn.GetComponent<Button>().interactable = true;
    }

    public void Playboat_Idl()
    {
    }
}
