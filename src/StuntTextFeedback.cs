using UnityEngine;
using System;
using UnityEngine.UI; 

/// <summary>
/// Holds the text to show, its UI Text label and the StuntTextTranslate mover.
/// </summary>
public class StuntTextFeedBack : MonoBehaviour {
	public String TextToType;
	public Text text;
	public StuntTextTranslate MoveScript;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
