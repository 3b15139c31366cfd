using UnityEngine;

public class LerpTransform : MonoBehaviour {

	public Vector3 StartPosition;
	public Vector3 EndPosition;
	public Transform EndTransform;
	public float LerpSpeed;  
	public bool lerp;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (EndTransform != null) 
		{
			EndPosition = EndTransform.position;
		}
		if (lerp) 
		{	
			this.transform.position = Vector3.Lerp (this.transform.position, EndPosition, LerpSpeed * Time.deltaTime);
		}
	}
}
