/*
 * Swaps an eye sprite and its cover sprite together by one index, starting at 0. It publishes
 * itself through a static handle that is refreshed each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class FishEye_Skin : MonoBehaviour
{
    public static FishEye_Skin MyVar;
    public Sprite[] MySkinSprites;
    public Sprite[] MySkinSprites_CoverEye;
    public GameObject MySkinEyeCover;

    void Start()
    {
        gameObject.GetComponent<Image>().sprite = MySkinSprites[0];

        MySkinEyeCover.GetComponent<Image>().sprite = MySkinSprites_CoverEye[0];
    }

    void Update()
    {
        MyVar = this;

    }

    public void ChangeTheSkin(int k)
    {
        gameObject.GetComponent<Image>().sprite = MySkinSprites[k];

        // Both arrays are read with the same k, so each needs at least k+1 entries.
        MySkinEyeCover.GetComponent<Image>().sprite = MySkinSprites_CoverEye[k];
    }
}
