using UnityEngine;

/// <summary>
/// Holds both characters and their cameras. Update does nothing.
/// </summary>
public class BillboardArrow : MonoBehaviour {
    public Transform camTransform_Daniel;
    public Transform camTransform_Vicky;
    public GameObject Daniel;
    public GameObject Vicky;
    // Update is called once per frame

    void Update () {

     }
}
