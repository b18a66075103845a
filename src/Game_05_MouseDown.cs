using UnityEngine;
using UnityEngine.UI;
using lib;

public class Game_05_MouseDown : MonoBehaviour {


    public Animator MyPlanes;
    // Use this for initialization
    void Start () {
       
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Needs a collider on this object, and a click destroys it at once.
    /// </summary>
    void OnMouseDown()
    {
        print(this.gameObject.name);
        Destroy(this.gameObject);
    }
}
