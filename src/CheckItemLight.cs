using UnityEngine;

public class CheckItemLight : MonoBehaviour
{
    public int CurrentItem;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The object name must contain an underscore followed by an integer, e.g. "Item_3". Otherwise
    /// int.Parse or the index throws.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        string[] parts = this.gameObject.name.Split('_');
        Game04_GameLogic.MyVars.LightUpAnItem(int.Parse(parts[1]));
    }
    /// <summary>
    /// Re-lights on every physics step while anything overlaps, not just the first contact.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        string[] parts = this.gameObject.name.Split('_');
        Game04_GameLogic.MyVars.LightUpAnItem(int.Parse(parts[1]));
    }

    private void OnTriggerExit(Collider other)
    {
        // Clears the light without using this item's index.
        Game04_GameLogic.MyVars.DisableLightItem();

    }
}
