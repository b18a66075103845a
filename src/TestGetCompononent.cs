using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty behaviour; attaching it adds no logic to the object.
/// </summary>
public class TestGetCompononent : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
