/*
 * Sets the tail's UI sprite to a skin by index. Start shows skin 0 and turns on its Animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrentFishSkinOura : MonoBehaviour
{
    public static CurrentFishSkinOura MyVar;
    public Sprite[] MySkinOuraSprites;

    void Start()
    {
        gameObject.GetComponent<Image>().sprite = MySkinOuraSprites[0];
        // Start turns the Animator on, so it runs only after the first sprite is set.
        gameObject.GetComponent<Animator>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        MyVar = this;

    }

    public void ChangeTheSkin(int k)
    {
        gameObject.GetComponent<Image>().sprite = MySkinOuraSprites[k];
    }
}
