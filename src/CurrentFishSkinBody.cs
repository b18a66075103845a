/*
 * Sets the body part's UI sprite to a skin by index, starting at 0. Fish_GameManager reaches it
 * through the static handle.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrentFishSkinBody : MonoBehaviour
{

    public static CurrentFishSkinBody MyVar;
    public Sprite[] MySkinBodySprites;

    void Start()
    {
        ChangeTheSkin(0);
    }

    // Update is called once per frame
    void Update()
    {
        // The handle stays null until this object's first Update runs.
        MyVar = this;

    }

    public void ChangeTheSkin(int k)
    {
        gameObject.GetComponent<Image>().sprite = MySkinBodySprites[k];
    }
}
