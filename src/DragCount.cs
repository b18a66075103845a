/*
 * Shows the child count followed by "x" when there are two or more children. Otherwise the text is
 * blank.
 */
using UnityEngine;
using UnityEngine.UI;


public class DragCount : MonoBehaviour
{
    public Text textCount;
    
    void Update()
    {
        textCount.text = transform.childCount > 1 ? transform.childCount + "x": "";
    }
}
