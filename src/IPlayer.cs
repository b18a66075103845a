/*
 * Base component with an empty stick handler for subclasses to override.
 */
using UnityEngine;

public class IPlayer : MonoBehaviour
{
    public virtual void OnStickChanged(float distance, Vector2 stickPos)
    {

    }
}
