using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Video;
/// <summary>
/// Turns this object to face the same way as the followed camera every frame.
/// </summary>
public class BillboardFire : MonoBehaviour {

    public Transform camTransformVicky;

    public Transform camTransformDaniel;

    public Transform camTransform;

	// Use this for initialization
	void Start () {
        // Always starts on the Daniel camera; reassign camTransform to follow another view.
        camTransform = camTransformDaniel;
	}
	
	// Update is called once per frame
	void Update () {
        transform.rotation = camTransform.rotation;
	  
	}
   
}
