/*
 * Orbits the camera with horizontal mouse movement. Each LateUpdate turns target about Y by Mouse
 * X times rotateSpeed, then places the camera at the starting offset rotated by that yaw, facing
 * target.
 */
using UnityEngine;

public class MouseAimCamera : MonoBehaviour
{

    public GameObject target;
    public float rotateSpeed = 5;
    Vector3 offset;


    // Use this for initialization
    void Start()
    {


        offset = target.transform.position - transform.position;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        float horizontal = Input.GetAxis("Mouse X") * rotateSpeed;
        target.transform.Rotate(0, horizontal, 0);
        
        float desiredAngle = target.transform.eulerAngles.y;
        Quaternion rotation = Quaternion.Euler(0, desiredAngle, 0);
        transform.position = target.transform.position - (rotation * offset);
        transform.LookAt(target.transform);
    }
}
