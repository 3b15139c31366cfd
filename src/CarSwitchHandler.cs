using UnityEngine;

public class CarSwitchHandler : MonoBehaviour {

	//Declare color switch variable
	public Color MiniSwitchColor;
	public Color MonsterSwitchColor;
	public Color NormalSwitchColor;
	public Color GravitySwitchColor;

	public Renderer ThisRenderer;

	// Use this for initialization
	void Start ()
	{

		ThisRenderer = GetComponent<MeshRenderer> ();

		if(gameObject.CompareTag("carswitchnormal")) //Show color of Hover Car switch
		{
			ThisRenderer.material.color = NormalSwitchColor;
		}

		if(gameObject.CompareTag("carswitchtruck")) //Show color of Truck switch
		{
			
			ThisRenderer.material.color = MonsterSwitchColor;
		}

		if(gameObject.CompareTag("carswitchmini")) //Show color of Mini Car switch
		{
			ThisRenderer.material.color = MiniSwitchColor; 
		}

		if(gameObject.CompareTag("gravityswitch")) //Show color of Gravity switch
		{
			
			ThisRenderer.material.color = GravitySwitchColor; 
		}
			
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
			
	}
}
