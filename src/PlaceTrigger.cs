/*
 * Hides Arrow when any collider enters this trigger and shows it again when any collider leaves.
 */
using UnityEngine;

public class PlaceTrigger : MonoBehaviour
{
    public GameObject Arrow;

    private void OnTriggerEnter(Collider other)
    {
        Arrow.SetActive(false);
    }

    private void OnTriggerExit(Collider other)
    {
        Arrow.SetActive(true);
    }
}
