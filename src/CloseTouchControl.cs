/*
 * Shows or hides the sixth child of the object named Castle. The change happens only when Castle
 * is found and active, its third child is active, and the sixth child of the object named Canvas
 * is not active.
 */
using UnityEngine;
using UnityEngine.UI;
using lib;
public class CloseTouchControl : MonoBehaviour {

   public void CloseControl()
    {

        // GameObject.Find returns only active objects, so an inactive Castle already fails the
        // first test. The same guard in OpenControl must be kept in step with this one.
        if(GameObject.Find("Castle") && GameObject.Find("Castle").activeInHierarchy && GameObject.Find("Castle").transform.GetChild(2).gameObject.activeInHierarchy && !GameObject.Find("Canvas").transform.GetChild(5).gameObject.activeInHierarchy)
        {
            GameObject.Find("Castle").transform.GetChild(5).gameObject.SetActive(false);
        }

    }

   public void OpenControl()
    {

        if (GameObject.Find("Castle") && GameObject.Find("Castle").activeInHierarchy && GameObject.Find("Castle").transform.GetChild(2).gameObject.activeInHierarchy && !GameObject.Find("Canvas").transform.GetChild(5).gameObject.activeInHierarchy)
        {
            GameObject.Find("Castle").transform.GetChild(5).gameObject.SetActive(true);
        }
    }
}
