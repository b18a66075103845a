/*
 * Resets the scrollbar to value 1 each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpaceCowScrollbarScript : MonoBehaviour
{
    void OnEnable() {
        gameObject.GetComponent<Scrollbar>().value = 1f;
    }
}
