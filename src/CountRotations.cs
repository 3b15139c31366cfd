/*
 * Accumulates how far obj has turned about each axis and reports whole turns. Each frame, each
 * axis takes a direction of obj, zeroes its component along that axis, adds the signed angle
 * between the last and new projections, and stores the new one. Init must run once obj is set, to
 * seed the baselines and zero the totals.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountRotations : MonoBehaviour {

	float totalRotationX = 0;
	float totalRotationY = 0;
	float totalRotationZ = 0;
	
	public Transform obj;
		
	Vector3 lastPointX;
	Vector3 lastPointY;
	Vector3 lastPointZ;
	
	public int nrOfRotationsX{
		get{
			
			// The cast truncates toward zero: 725 degrees gives 2, and -400 gives -1.
			return ((int)(totalRotationX / 360));
		}
	}
	
	public int nrOfRotationsY{
		get{
			return ((int)(totalRotationY / 360));
		}
	}

	public int nrOfRotationsZ{
		get{
			return ((int)(totalRotationZ / 360));
		}
	}
	
	public void Init()
	{
		lastPointX = obj.transform.TransformDirection(Vector3.up);
		lastPointY = obj.transform.TransformDirection(Vector3.forward);
		lastPointZ = obj.transform.TransformDirection(Vector3.up);

		lastPointX.x = 0;
		lastPointY.y = 0;
		lastPointZ.z = 0;

		totalRotationX = 0;
		totalRotationY = 0;
		totalRotationZ = 0;
	}
	
	void Update () {
		
		if(obj != null)
		{
			Vector3 newPointX = obj.transform.TransformDirection(Vector3.up);
			newPointX.x = 0;
			// Vector3.Angle returns 0 to 180, so a turn of more than half a circle within one
			// frame is counted in the opposite direction.
			float rotX = Vector3.Angle(lastPointX, newPointX);
			if ((Vector3.Cross(lastPointX, newPointX)).x < 0) { rotX *= -1; }
			totalRotationX += rotX;
			lastPointX = newPointX;
			
			Vector3 newPointY = obj.transform.TransformDirection(Vector3.forward);
			newPointY.y = 0;
			float rotY = Vector3.Angle(lastPointY, newPointY);
			if ((Vector3.Cross(lastPointY, newPointY)).y < 0) { rotY *= -1; }
			totalRotationY += rotY;
			lastPointY = newPointY;

			Vector3 newPointZ = obj.transform.TransformDirection(Vector3.up);
			newPointZ.z = 0;
			float rotZ = Vector3.Angle(lastPointZ, newPointZ);
			if ((Vector3.Cross(lastPointZ, newPointZ)).z < 0) { rotZ *= -1; }
			totalRotationZ += rotZ;
			lastPointZ = newPointZ;

		}
	}
}
