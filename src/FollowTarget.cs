/*
 * While FollowTarg is true, this object moves each frame part of the way toward Target plus offset
 * and turns to face Target. MyVars holds the last instance to wake.
 */
using UnityEngine;

public class FollowTarget : MonoBehaviour
{
    public float smoothSpeed = 0.065f;
    public bool FollowTarg = true;
   public static FollowTarget MyVars;

    private void Awake()
    {
        MyVars = this;
    }

    public Transform Target;
    public Vector3 offset;

    void Update()
    {
        if (FollowTarg)
        {
            Vector3 desiredPosition = Target.position + offset;
            // Each frame closes 6.5% of the remaining gap, so the chase speed depends on frame
            // rate.
            Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed);
            transform.position = smoothedPosition;

            transform.LookAt(Target);
        }
    }
}
