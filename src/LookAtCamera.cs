using UnityEngine;

public class LookAtCamera : MonoBehaviour {
	
	//The camera we want to look at
	public Camera theCamera;
	
	//Object will always look at camera
	public bool alwaysLookAt;
	
	void Start ()
	{
		//If camera variable hasnt been assigned through the inspector, assign it by default to the Main Camera
		if(!theCamera)
		{
			theCamera = Camera.main;
		}
		
		//Start the object looking at the camera
		transform.LookAt(theCamera.transform);
	}
	
	
	/// <summary>
	/// Without alwaysLookAt, the facing set in Start stays until something else rotates the object.
	/// </summary>
	void Update () {
		//If AlwaysLookAt is enabled, the object will always be looking at the camera
		if(alwaysLookAt)
		{
			transform.LookAt(theCamera.transform);
		}
	}
}
