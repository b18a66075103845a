using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the space-ship choice buttons, so all of them can be shown and made clickable again.
/// </summary>
public class EnableDisableCheck : MonoBehaviour
{
    public static EnableDisableCheck MyVars;

    public GameObject[] SpaceShips;

    void Update()
    {
        MyVars = this;
    }

    public void EnableAllSpaceShips()
    {
        for (int i = 0; i < SpaceShips.Length; i++)
        {
            SpaceShips[i].SetActive(true);
            SpaceShips[i].GetComponent<Button>().interactable = true;
        }
    }
}
