/*
 * Sets the lower-right part's UI sprite to a skin by index, starting at 0. Fish_GameManager
 * reaches it through the static handle.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrentFishSkinDownRightLeg : MonoBehaviour
{

    public static CurrentFishSkinDownRightLeg MyVar;
    public Sprite[] MySkinDownRightLegSprites;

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
        gameObject.GetComponent<Image>().sprite = MySkinDownRightLegSprites[k];
    }
}
