/*
 * Handles the two character buttons. Each choice swaps First_img for Avatar_img, puts the matching
 * sprites into both CurrentSprite images, records the choice in Game_04_Navigation, and enables
 * the start button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Video;

public class SelectedPlayer : MonoBehaviour {
    public static SelectedPlayer MyVars;
    public GameObject DanielBtn;
    public GameObject VickyBtn;

    public GameObject First_img;
    public GameObject Avatar_img;
    public GameObject StartBtn;

    public Sprite[] MyPlayersAvatar;
    public Sprite[] MyPlayersAvatar_InGame; 

    public Image[] CurrentSprite;


    public void DanielChoiceFunction()
    {
        First_img.SetActive(false);
        Avatar_img.SetActive(true);
        CurrentSprite[0].sprite = MyPlayersAvatar[0];
        CurrentSprite[1].sprite = MyPlayersAvatar_InGame[0];

        // Game_04_Navigation.MyVars is assigned only in that class's Update, so a click before its
        // first frame hits a null reference.
        Game_04_Navigation.MyVars.SlectedMode = 0;
        // Disabling only the chosen button leaves the other clickable, so the player can switch
        // characters freely until starting.
        DanielBtn.GetComponent<Button>().interactable = false;
        VickyBtn.GetComponent<Button>().interactable = true;
        StartBtn.GetComponent<Button>().interactable = true;
    }
    public void VickyChoiceFunction()
    {
        First_img.SetActive(false);
        Avatar_img.SetActive(true);
        CurrentSprite[0].sprite = MyPlayersAvatar[1];
        CurrentSprite[1].sprite = MyPlayersAvatar_InGame[1];

        Game_04_Navigation.MyVars.SlectedMode = 1;
        VickyBtn.GetComponent<Button>().interactable = false;
        DanielBtn.GetComponent<Button>().interactable = true;
        StartBtn.GetComponent<Button>().interactable = true;
    }
}
