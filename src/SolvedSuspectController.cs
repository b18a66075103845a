using UnityEngine;

public class SolvedSuspectController : MonoBehaviour {
	/// <summary>
	/// These names must match Animator states. Index 0 is the entrance and index 1 shows the
	/// suspects.
	/// </summary>
	public string[] SolvedAnims = {"SolvedCaseEntrance","SolvedSuspects"};
	public Animator SolvedSuspect;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void EntranceSolved(){
		SolvedSuspect.Play(SolvedAnims[0]);
	}
	public void SolvedSuspectAnim(){
		SolvedSuspect.Play(SolvedAnims[1]);
	}
}
