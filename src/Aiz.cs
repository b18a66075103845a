/*
 * Each physics step turns this object to face the target, then moves it toward the target until it
 * is within one unit.
 */
using UnityEngine;

public class Aiz : MonoBehaviour
{

    public Transform target;
    public float speed = 3.0f;


    void Start()
    {
        
    }

    void FixedUpdate()
    {

        transform.LookAt(target.position);
        // LookAt points local +Z at the target, and this 90-degree turn about Y leaves local -X
        // pointing there. The negative X step below relies on that.
        transform.Rotate(new Vector3(0, 90, 0), Space.Self);

        if (Vector3.Distance(transform.position, target.position) > 1.0f) //move if distance from target is greater than 1
        {
            transform.Translate(new Vector3(-1 * speed * Time.deltaTime,0,0));
        }
        
    }
}
