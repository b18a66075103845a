/*
 * Destroys its own GameObject delay seconds after Start begins, using Start as a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class vDestroyGameObject : MonoBehaviour
{
    public float delay;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(delay);
        Destroy(gameObject);
    }
}
