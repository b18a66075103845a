/*
 * Gives the player selection button at MainManager's Save.playerSelected index its pressed look
 * and activates the matching player object. Index 0 shows player1 and any other index shows
 * player2. The sprite shown before the change is held in normalImageSprite.
 * ResetButtonSpriteToInitial therefore needs one of the other two methods to run first for the
 * same index, or it assigns an unset sprite.
 */
using UnityEngine;
using UnityEngine.UI;
public class CrazyGolfEnablePressedButton : MonoBehaviour
{
    public Button[] PlayerSelectionButtons = new Button[2];
    public GameObject player1;
    public GameObject player2;
    Sprite normalImageSprite;

    public void StoreCurrentButtonPressedNormalImage()
    {
        normalImageSprite = PlayerSelectionButtons[FindObjectOfType<MainManager>().Save.playerSelected].GetComponent<Image>().sprite;
    }

    public void ChangeImageSpriteToPressedSprite()
    {
        // The current sprite is captured before being overwritten, so that a later reset can
        // restore it.
        normalImageSprite = PlayerSelectionButtons[FindObjectOfType<MainManager>().Save.playerSelected].GetComponent<Image>().sprite;
        // Assigns the button's SpriteState pressed sprite to its Image, so the pressed look stays
        // after the click ends.
        PlayerSelectionButtons[FindObjectOfType<MainManager>().Save.playerSelected].GetComponent<Image>().sprite
            = PlayerSelectionButtons[FindObjectOfType<MainManager>().Save.playerSelected].spriteState.pressedSprite;
        if (FindObjectOfType<MainManager>().Save.playerSelected == 0)
        {
            player1.SetActive(true);
            player2.SetActive(false);
        }
        else
        {
            player1.SetActive(false);
            player2.SetActive(true);
        }
    }

    public void ResetButtonSpriteToInitial()
    {
        PlayerSelectionButtons[FindObjectOfType<MainManager>().Save.playerSelected].GetComponent<Image>().sprite = normalImageSprite;
    }

}
