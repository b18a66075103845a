using UnityEngine;

public class LookAtExample : MonoBehaviour {


	public Transform target;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Re-aims at the target each frame, overriding any other rotation.
		transform.LookAt(target);

	}
}
