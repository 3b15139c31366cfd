using UnityEngine;

public class StuntRaceTimeContol : MonoBehaviour {
	float  currenttime;
	public float starttime;
	// Use this for initialization
	void Start () {
		// Copied only once at Start, so later changes to starttime do not reset currenttime.
		currenttime = starttime; 
	}
	
	// Update is called once per frame
	void Update () {

	}
}
