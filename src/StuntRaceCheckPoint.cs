using UnityEngine;

public class StuntRaceCheckPoint : MonoBehaviour {
	/// <summary>
	/// Per-checkpoint time amount, set in the Inspector; this class has no logic of its own.
	/// </summary>
	public float TimeValue;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
