using UnityEngine;

public class Game_04_MouseDown : MonoBehaviour {


    public Animator MyPlanes;
	// Use this for initialization
	void Start(){
	}
	
	// Update is called once per frame
	void Update () {
     
	}
    /// <summary>
    /// Unity calls this on a click over this object's collider, then removes the object.
    /// </summary>
    void OnMouseDown()
    {
       
        print(this.gameObject.name);
        Destroy(this.gameObject);
        
    }
}
