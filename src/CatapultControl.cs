using UnityEngine;

public class CatapultControl : MonoBehaviour {

	public Animator animator;
	private int upStateHash = Animator.StringToHash("Base Layer.up");

	// Use this for initialization
	void Start () 
	{
	
	}

	//Turn off trigger on catapult, so it doesnt play animation after
	void FixedUpdate()
	{
		if(animator.GetCurrentAnimatorStateInfo(0).nameHash == upStateHash)
		{
			animator.SetBool ("Do", false);
		}
	}

}
