/*
 * Sets the lower-left fin's UI sprite to a skin by index, starting at 0. Fish_GameManager reaches
 * it through the static handle.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrentFishSkinDownFteroLeft : MonoBehaviour
{

    public static CurrentFishSkinDownFteroLeft MyVar;
    public Sprite[] MySkinDownLeftLegSprites;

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
        gameObject.GetComponent<Image>().sprite = MySkinDownLeftLegSprites[k];
    }
}
