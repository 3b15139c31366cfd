using UnityEngine;

public class StuntTextTranslate : MonoBehaviour 
{

public float damping = 6.0f;
public float speed = 30.0f;
public Vector3 rotation = Vector3.forward;
public Vector3 axis = Vector3.forward;
public Transform target;
public bool smooth, gravity, translate;
Vector3 dir;

// Launch in random direction, generates sparkling effect for spinning particles
void Start () {
	// Picks a random 0–360 angle per axis. Scale then zeroes every axis whose rotation component
	// is 0, so the default forward keeps only the Z spin.
	dir = new Vector3(Random.Range(0.0f, 360.0f), Random.Range(0.0f, 360.0f), Random.Range(0.0f, 360.0f));
	dir.Scale(rotation);
	transform.localEulerAngles = dir;
	// Requires an object tagged MainCamera, or this lookup fails with a null reference.
	target = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Transform>();
	}

void LateUpdate ()
{
if (target)
{
if (smooth)
{
// Look at and dampen the rotation
Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
// With damping 6 at 60 fps, each frame closes about 10% of the remaining angle to the camera.
transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
}
else
{
// Just lookat
transform.LookAt(target);
}
}
}

void Update ()
{
// Just move the object along the axis
if (translate) transform.Translate(axis * speed * Time.deltaTime, Space.Self);
}
}
