/*
 * Turns the object by speed degrees about its own Y axis every frame, so the spin rate follows the
 * frame rate. At 4 degrees and 60 fps that is 240 degrees per second.
 */
using UnityEngine;

public class RotationCylinder : MonoBehaviour
{
    public float speed = 4f;

    void Update()
    {
        transform.Rotate(0, speed, 0);
    }
}
