using UnityEngine;

/// <summary>
/// Spin and Bonce Gimmick.  Attached in child, spins and bounced object with gimmick script attached to parent
/// </summary>
public class SpinAndBounce : MonoBehaviour {
	public float spinRate; //How fast the child (this) will spin (Y axis)
	public float bounceAmount = 0.25f; //How high off the ground to bounce in Unity Units
	public float bounceSpeed = 3.0f; //How fast to move the gimmick up and down
	
	/// <summary>
	/// Each frame moves by the change of sin(Time.time * bounceSpeed) * bounceAmount, so the object
	/// bobs bounceAmount units up and down at any frame rate.
	/// </summary>
	void Update(){
	    //Spin the object	
		transform.Rotate(0, spinRate * Time.deltaTime, 0); 
		
		//Bounce the object
		transform.Translate(0, Mathf.Cos(Time.time * bounceSpeed) * bounceSpeed * bounceAmount * Time.deltaTime, 0);
	}
}
