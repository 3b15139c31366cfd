using UnityEngine;

/// <summary>
/// Used to spawn random GameObjects from the lootObjects array when the generator is clicked
/// </summary>
public class LootGenerator : MonoBehaviour {
    /// <summary>
    /// Must hold at least one prefab. An empty array makes the random index out of range.
    /// </summary>
    public GameObject[] lootObjects; //Array of GameObjects that can be spawned from the generator
	/// <summary>
	/// The force is applied only when the spawned prefab has a Rigidbody; otherwise a warning is
	/// logged.
	/// </summary>
	public bool addSpawnForce; //Determines if a random force should be added to a spawned object.  If manual spawning used, it will add the predefined force
	/// <summary>
	/// Each axis is drawn separately between min and max and applied as an impulse in the spawned
	/// object's local space. For example, min (0,2,0) and max (0,5,1) give 2–5 up and 0–1 forward.
	/// </summary>
	public Vector3 spawnForceMin; //<b>x, y, z</b> Minimum random spawning force that can be added relative to the axis of which the generator is rotated towards
	public Vector3 spawnForceMax; //<b>x, y, z</b> Maximum random spawning force that can be added relative to the axis of which the generator is rotated towards
	
	//You can click this gameObject to generate loot
	void OnMouseDown ()
	{
		// OnMouseDown is only received when this object has a Collider.
		GenerateLoot();
	}
	
	//Generates a random loot object from the lootObjects array
	void GenerateLoot () 
	{
        //Picks random object from the array
		GameObject toSpawn = lootObjects[Random.Range(0, lootObjects.Length)];
		
		//Spawns the object, this will spawn the object with the generator's rotation
		GameObject newGameObject = Instantiate(toSpawn, transform.position, transform.rotation);
		
		//Adds a force to the spawned object
		if(addSpawnForce)
		{
			//Does the object have a rigidbody?  Add a force
			if(newGameObject.GetComponent<Rigidbody>())
			{
				//Calc a random force to add to the object
				Vector3 force = new Vector3(Random.Range(spawnForceMin.x,spawnForceMax.x), Random.Range(spawnForceMin.y,spawnForceMax.y), Random.Range(spawnForceMin.z,spawnForceMax.z));
				
				//Apply a force relative to the object's rotation 
				newGameObject.GetComponent<Rigidbody>().AddRelativeForce(force, ForceMode.Impulse);
			}
			else
			{
			    //Object doesnt have a rigidbody, display a warning in the console
				Debug.LogWarning(newGameObject.name + " does not have a Rigidbody component attached.  No SpawnForce will be added" );
			}
		}
	}
}
