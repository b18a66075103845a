/*
 * Sets the fin's UI sprite to a skin by index, starting at 0. Fish_GameManager reaches it through
 * the static handle.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrentFishSkinFtero : MonoBehaviour
{

    public static CurrentFishSkinFtero MyVar;
    public Sprite[] MySkinFteroSprites;

    void Start()
    {
        ChangeTheSkin(0);
    }

    // Update is called once per frame
    void Update()
    {
        MyVar = this;

    }

    public void ChangeTheSkin(int k)
    {
        // k must be a valid index into the sprite array.
        gameObject.GetComponent<Image>().sprite = MySkinFteroSprites[k];
    }
}
