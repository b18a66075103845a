/*
 * Turns an item on only while something is inside this trigger. Entering enables MyCollider and
 * shows MyOrb, and leaving disables and hides both, whatever collider caused it.
 */
using UnityEngine;

public class OrbAndCollider : MonoBehaviour
{
    public GameObject MyOrb;
    public Collider MyCollider;
    public GameObject CurrentItem;
    void Start()
    {
    }
    void Update()
    {        

    }

    private void OnTriggerEnter(Collider other)
    {
        MyCollider.enabled = true;

        MyOrb.SetActive(true);
        print("smthing enter");
    }
    private void OnTriggerExit(Collider other)
    {
        MyCollider.enabled = false;
        MyOrb.SetActive(false);
        print("smthing out");
    }
}
