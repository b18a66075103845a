/*
 * Keeps the camera at a fixed offset from the target, easing its yaw toward the target's yaw each
 * frame and looking at it.
 */
using UnityEngine;

public class FollowCamera_New : MonoBehaviour
{
    public GameObject target;
    private Vector3 offset;
    public float damping = 1f;

    void Start()
    {
        offset = target.transform.position - transform.position;
    }

    private void LateUpdate()
    {
        float currentAngle = transform.eulerAngles.y;
        float desiredAngle = target.transform.eulerAngles.y;
        // With damping 1 at 60 fps, the lerp closes about 1/60 of the remaining yaw gap per frame.
        float angle = Mathf.LerpAngle(currentAngle, desiredAngle, Time.deltaTime * damping);
        Quaternion rotation = Quaternion.Euler(0, angle, 0);
        transform.position = target.transform.position - (rotation * offset);

        transform.LookAt(target.transform);



    }
}
